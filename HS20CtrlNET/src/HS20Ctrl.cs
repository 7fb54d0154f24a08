/*
 * Adapts an instrument's COM control to IHS20Ctrl. Every call goes through the proxy's transparent
 * interface, and most calls catch failures, log them and return false, null or an unchanged value.
 * Device events reach the advised sink and are translated into the .NET events below. BatchStarted
 * and BatchFinished bracket a second watcher thread whose sampling-log events are forwarded with
 * this object as sender. Dispose undoes construction in reverse: it stops the threads, unadvises
 * the sink and disconnects.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.HS20CtrlNET
{
    /// <summary>
    /// Wraps the instrument's COM control through a proxy and an advised event sink. A status
    /// watcher thread starts in the constructor and only Dispose stops it, so Dispose must be
    /// called.
    /// </summary>
    public class HS20Ctrl : IHS20Ctrl, IDisposable
    {
        private ILogger _logger;

        private ILogger Logger
        {
            // The logger is created on first use, which can already be inside the constructor when
            // AdviseEventSink fails.
            get { return _logger ?? (_logger = new HS20CtrlNETLogger()); }
        }

        /// <summary>
        /// Set to null by Dispose. IsDemoMode and Dispose check for that, and the methods with a
        /// try block log the resulting failure instead.
        /// </summary>
        private IHS20CtrlWrap _iHS20Ctrl;
        private HS20CtrlEventSink _eventSink;
        private HS20CtrlProxy _proxy;
        /// <summary>
        /// uint.MaxValue means the sink was never advised; Dispose then skips UnadviseEventSink.
        /// </summary>
        private uint _cookie = uint.MaxValue;
        /// <summary>
        /// Measures the time since the last StopBatch that was actually passed to the device.
        /// </summary>
        private Stopwatch _stopWatch = new Stopwatch();

        private SystemStatusWatcher _systemStatusWatcher;
        private Thread _systemStatusWatchThread;

        private SamplingLogWatcher _samplingLogWatcher;
        private Thread _samplingLogWatchThread;

        public HS20Ctrl()
        {
            _proxy = new HS20CtrlProxy();
            _iHS20Ctrl = _proxy.GetTransparentProxy() as IHS20CtrlWrap;

            _eventSink = new HS20CtrlEventSink();
            // The handler is attached before advising, so events delivered as soon as the sink is
            // advised are already handled.
            _eventSink.OnHS20CtrlEvent += EventSink_OnHS20CtrlEvent;

            // GetIUnknownForObject adds a reference; the Release in finally balances it.
            var pUnknown = Marshal.GetIUnknownForObject(_eventSink);
            try
            {
                _iHS20Ctrl.AdviseEventSink(pUnknown, out _cookie);
            }
            catch (Exception e)
            {
                // Construction goes on without a connected sink, and the status watcher still
                // starts.
                Logger.LogException(ELogLevel.Error, "Failed AdviseEventSink", e);
            }
            finally
            {
                Marshal.Release(pUnknown);
            }

            // This watcher runs from construction until Dispose, independent of batches.
            _systemStatusWatcher = new SystemStatusWatcher(_iHS20Ctrl, Logger);
            _systemStatusWatcher.SystemStatusChanged += SystemStatusWatcher_SystemStatusChanged;
            // Background threads do not keep the process alive on exit.
            _systemStatusWatchThread = new Thread(_systemStatusWatcher.DoWork) { IsBackground = true };
            _systemStatusWatchThread.Start();
        }

        /// <summary>
        /// Raised on the status watcher's thread, with this object replacing the watcher as sender.
        /// </summary>
        private void SystemStatusWatcher_SystemStatusChanged(object sender, SystemStatusChangedEventArgs e)
        {
            if (SystemStatusChanged != null)
            {
                SystemStatusChanged(this, e);
            }
        }

        /// <summary>
        /// Sink events are handled on the thread that delivers them. The sampling-log watcher starts
        /// before BatchStarted is raised, and is stopped and joined before BatchFinished is raised.
        /// </summary>
        private void EventSink_OnHS20CtrlEvent(object sender, HS20CtrlOnEventArgs e)
        {
            // Kinds outside the cases below reach default and are ignored.
            switch ((EKind)e.Kind)
            {
                case EKind.BatchStarted:
                    // Subscribers to BatchStarted find the watcher already running, so
                    // SamplingLogCreated events that follow are recorded.
                    CreateSamplingLogWatcher();
                    Raise(BatchStarted);
                    break;

                case EKind.BatchFinished:
                    // Join blocks the sink's delivering thread until the watcher's loop has ended.
                    ReleaseSamplingLogWatcher();
                    Raise(BatchFinished);
                    break;

                case EKind.Disconnect:
                    Raise(Disconnected);
                    break;

                case EKind.SamplingLogCreated:
                    // SubInfo is the batch line number; it is watched only while a batch runs.
                    var watcher = _samplingLogWatcher;
                    if (watcher != null)
                    {
                        // SubInfo is narrowed to ushort, the line-number type GetSamplingLog
                        // takes.
                        watcher.AppendWatch((ushort)e.SubInfo);
                    }
                    break;

                case EKind.ErrorOccurred:
                    // The device's error list is read only when ErrorOccurred has a subscriber.
                    if (ErrorOccurred != null)
                    {
                        int cntError;
                        object errorInfo;
                        _iHS20Ctrl.GetError(out cntError, out errorInfo);
                        // The error information arrives as an object and is cast to bytes, which
                        // are decoded together with the error count.
                        ErrorOccurred(this, new RaiseErrorEventArgs(HS20ErrorInfo.CreateFromBytes(cntError, (byte[])errorInfo)));
                    }
                    break;

                case EKind.CheckPowerPlug:
                    Raise(CheckPowerPlug);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The caller passes the event's delegate value, so the null check and the call use the
        /// same snapshot.
        /// </summary>
        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            // Both watcher threads are stopped and joined before the link goes, so none of them
            // is using _iHS20Ctrl when it is set to null.
            if (_iHS20Ctrl == null)
            {
                return;
            }
            // Stop only signals the loop. Join then waits for it to end before the link is
            // touched.
            _systemStatusWatcher.Stop();
            _systemStatusWatchThread.Join();
            ReleaseSamplingLogWatcher();

            // The sink is unadvised only when a cookie was received. Disconnect follows either
            // way.
            if (uint.MaxValue != _cookie)
            {
                _iHS20Ctrl.UnadviseEventSink(_cookie);
            }
            _iHS20Ctrl.Disconnect();
            // A second Dispose returns at the null check above.
            _iHS20Ctrl = null;
        }

        public bool GetInstProperty(InstPropertyID propID, out object propValue)
        {
            // propValue stays null when the call fails.
            propValue = null;
            try
            {
                _iHS20Ctrl.GetInstProperty((uint)propID, out propValue);
                return true;
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, string.Format("GetInstProperty failed (propID {0})", propID), e);
                return false;
            }
        }

        public bool SetInstProperty(InstPropertyID propID, object propValue)
        {
            try
            {
                _iHS20Ctrl.SetInstProperty((uint)propID, propValue);
                return true;
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error,
                    string.Format("SetInstProperty failed (propID {0} / value {1})", propID, propValue), e);
                return false;
            }
        }

        public void GetDeviceList(out List<string> listSerialNo)
        {
            // The list is never null. On failure or with no device it is empty.
            listSerialNo = new List<string>();
            object serialNos = null;
            try
            {
                _iHS20Ctrl.GetDeviceList(out serialNos);
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "Failed GetDeviceList", e);
            }
            // A failed call gives an empty list.
            var list = serialNos as object[];
            if (list != null)
            {
                // Each element of the returned array is cast to string.
                foreach (string serial in list)
                {
                    listSerialNo.Add(serial);
                }
            }
            // The count is logged at Info even when it is zero.
            Logger.LogMessage(ELogLevel.Info, string.Format("GetDeviceList : {0}", listSerialNo.Count));
        }

        public bool Connect(string serialNo, string regKey, HS20DemoConfigData demoConfig)
        {
            try
            {
                // Demo mode and the demo model are set on every Connect call, before connecting.
                _iHS20Ctrl.SetDemoMode(demoConfig.IsDemoMode ? 1 : 0, (ushort)demoConfig.InstrumentType,
                    (ushort)demoConfig.TransferLineType, (ushort)demoConfig.ValveType, demoConfig.EnableBCR ? 1 : 0);
                _iHS20Ctrl.Connect(serialNo, regKey);
                return true;
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "Failed Connect", e);
                return false;
            }
        }

        public void Disconnect()
        {
            try
            {
                _iHS20Ctrl.Disconnect();
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "Failed Disconnect", e);
            }
        }

        public bool IsConnect()
        {
            int connecting = 0;
            try
            {
                _iHS20Ctrl.IsConnect(out connecting);
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "Failed IsConnect", e);
            }
            // connecting stays 0 after a failure, so a failed query reads as not connected.
            return connecting != 0;
        }

        public bool DownloadBatch(HS20BatchTable batchTable)
        {
            try
            {
                // The table is sent as its serialized bytes.
                _iHS20Ctrl.DownloadBatch(batchTable.GetBytes());
                return true;
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "Failed DownloadBatch", e);
                return false;
            }
        }

        public void StartBatch(ushort startLineNo)
        {
            try
            {
                _iHS20Ctrl.StartBatch(startLineNo);
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "Failed StartBatch", e);
            }
        }

        public void StopBatch(BatchStopOptions option)
        {
            try
            {
                // A second stop within 500 ms of the last stop actually sent is dropped; the
                // stopwatch resumes without a reset, so the window keeps counting from that stop.
                if (_stopWatch.IsRunning)
                {
                    _stopWatch.Stop();
                    // Example: a stop is sent at 0 ms, one at 300 ms is dropped and the stopwatch
                    // resumes, and one at 600 ms sees 600 elapsed and is sent. If the device call
                    // throws, the stopwatch stays reset and stopped, so the next stop is sent.
                    if (_stopWatch.ElapsedMilliseconds < 500)
                    {
                        Logger.LogMessage(ELogLevel.Trace, "Duplicated stop request found.");
                        _stopWatch.Start();
                        return;
                    }
                }
                // Reset comes before the call, so the window is measured from this send.
                _stopWatch.Reset();
                _iHS20Ctrl.StopBatch((uint)option);
                _stopWatch.Start();
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "Failed StopBatch", e);
            }
        }

        public void DownloadMethod(HS20BatchPreprocess preprocess)
        {
            try
            {
                _iHS20Ctrl.DownloadMethod(preprocess.GetBytes());
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "Failed DownloadMethod", e);
            }
        }

        public bool CanStartBatch()
        {
            int canStart = 0;
            try
            {
                _iHS20Ctrl.CanStartBatch(out canStart);
            }
            catch (Exception)
            {
                // A failed query reads as unable to start and is not logged.
                canStart = 0;
            }
            // Only exactly 1 counts as true.
            return canStart == 1;
        }

        public void GetSamplingLog(ushort lineNo, ref HS20SamplingLog samplingLog)
        {
            try
            {
                object variant;
                _iHS20Ctrl.GetSamplingLog(lineNo, out variant);
                // On failure samplingLog keeps the value the caller passed in.
                samplingLog = HS20SamplingLog.FromBytes((byte[])variant);
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "Failed GetSamplingLog", e);
            }
        }

        public bool IsDemoMode()
        {
            if (_iHS20Ctrl == null)
            {
                return false;
            }
            int isDemoMode;
            // Unlike the queries above, this call has no try block, and only values above zero
            // count as demo mode.
            _iHS20Ctrl.GetDemoMode(out isDemoMode);
            return (0 < isDemoMode);
        }

        public void GetStatus(out HS20Status status)
        {
            // status stays null when the call or the conversion fails.
            status = null;
            try
            {
                object instStatus;
                object batchStatus;
                _iHS20Ctrl.GetStatus(out instStatus, out batchStatus);
                status = HS20Status.FromBytes((byte[])instStatus, (byte[])batchStatus);
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "Failed GetStatus", e);
            }
        }

        public void GetSystemStatus(ref SystemStatusID systemStatus, ref SystemStatusSubInfoID addInfo)
        {
            try
            {
                uint systemStatusID;
                uint subInfoID;
                _iHS20Ctrl.GetSystemStatus(out systemStatusID, out subInfoID);
                // An unknown ID comes through as an undefined enum value.
                systemStatus = (SystemStatusID)systemStatusID;
                addInfo = (SystemStatusSubInfoID)subInfoID;
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "Failed GetSystemStatus", e);
            }
        }

        public void IsHeaterOn(ref HeaterState state)
        {
            try
            {
                int on;
                // On failure state keeps the caller's value.
                _iHS20Ctrl.IsHeaterOn(out on);
                // Any nonzero value means On.
                state = (on != 0) ? HeaterState.On : HeaterState.Off;
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "Failed IsHeaterOn", e);
            }
        }

        /// <summary>
        /// This and the control calls below have no try block, so any exception reaches the caller.
        /// </summary>
        public void ResetCounter(CounterID counterID)
        {
            _iHS20Ctrl.ResetCounter((ushort)counterID);
        }

        public void SetCounterThreshold(CounterID counterID, uint threshold)
        {
            _iHS20Ctrl.SetCounterThreshold((ushort)counterID, threshold);
        }

        public void HeaterOnOff(bool on)
        {
            _iHS20Ctrl.HeaterOnOff(on ? 1 : 0);
        }

        public void SetHeaterTargetValue(HeaterID heaterID, double value)
        {
            _iHS20Ctrl.SetHeaterTargetValue((ushort)heaterID, value);
        }

        public void ValveOnOff(ValveID valveID, bool on)
        {
            // The on flag is sent as 1 or 0 in a ushort.
            _iHS20Ctrl.ValveOnOff((ushort)valveID, (ushort)(on ? 1 : 0));
        }

        public void ValveForceReset()
        {
            _iHS20Ctrl.ValveForceReset();
        }

        public void StartSystemCheck(HS20SystemCheckSettings settings)
        {
            _iHS20Ctrl.StartSystemCheck(settings.GetBytes());
        }

        public void StopSystemCheck()
        {
            _iHS20Ctrl.StopSystemCheck();
        }

        public void GetSystemCheckStatus(out HS20SystemCheckStatus systemCheckStatus)
        {
            object status = null;
            try
            {
                _iHS20Ctrl.GetSystemCheckStatus(out status);
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "GetSystemCheckStatus", e);
            }
            // The conversion is outside the try block, so it also runs after a failed call, then
            // with null.
            systemCheckStatus = HS20SystemCheckStatus.FromBytes((byte[])status);
        }

        public void GetSystemCheckResult(out HS20SystemCheckResult systemCheckResult)
        {
            object result = null;
            try
            {
                _iHS20Ctrl.GetSystemCheckResult(out result);
            }
            catch (Exception e)
            {
                Logger.LogException(ELogLevel.Error, "GetSystemCheckResult", e);
            }
            // As above, the conversion runs even after a failure, with null.
            systemCheckResult = HS20SystemCheckResult.FromBytes((byte[])result);
        }

        public event EventHandler BatchStarted;

        public event EventHandler BatchFinished;

        public event EventHandler Disconnected;

        public event RaiseErrorEventHandler ErrorOccurred;

        public event EventHandler CheckPowerPlug;

        public event SystemStatusChangedEventHandler SystemStatusChanged;

        public event SamplingLogInjectedEventHandler SamplingLogInjected;

        public event SamplingLogInjectedEventHandler SamplingLogFixed;

        private void CreateSamplingLogWatcher()
        {
            // A BatchStarted while a watcher runs keeps that watcher.
            if (_samplingLogWatcher != null)
            {
                return;
            }
            // The watcher reads through the same proxy interface as the status watcher.
            _samplingLogWatcher = new SamplingLogWatcher(_iHS20Ctrl);
            _samplingLogWatcher.SamplingLogInjected += SamplingLogWatcher_SamplingLogInjected;
            _samplingLogWatcher.SamplingLogFixed += SamplingLogWatcher_SamplingLogFixed;
            _samplingLogWatchThread = new Thread(_samplingLogWatcher.DoWork) { IsBackground = true };
            _samplingLogWatchThread.Start();
        }

        private void ReleaseSamplingLogWatcher()
        {
            // Stop and join come before unsubscribing, so the watcher's last pass still reports.
            SamplingLogWatcher watcher = _samplingLogWatcher;
            if (watcher == null)
            {
                return;
            }
            watcher.Stop();
            _samplingLogWatchThread.Join();
            watcher.SamplingLogInjected -= SamplingLogWatcher_SamplingLogInjected;
            watcher.SamplingLogFixed -= SamplingLogWatcher_SamplingLogFixed;
            // Clearing the fields lets the next BatchStarted create a new watcher.
            _samplingLogWatchThread = null;
            _samplingLogWatcher = null;
        }

        private void SamplingLogWatcher_SamplingLogInjected(object sender, SamplingLogInjectedEventArgs e)
        {
            if (SamplingLogInjected != null)
            {
                // Raised on the sampling-log watcher's thread, with this object as sender.
                SamplingLogInjected(this, e);
            }
        }

        private void SamplingLogWatcher_SamplingLogFixed(object sender, SamplingLogInjectedEventArgs e)
        {
            if (SamplingLogFixed != null)
            {
                // Fixed logs use the same argument type as injected ones and are also forwarded
                // from the watcher's thread.
                SamplingLogFixed(this, e);
            }
        }
    }
}
