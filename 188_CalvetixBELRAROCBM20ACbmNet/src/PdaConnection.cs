/*
 * Drives one PDA detector over a device link. Connect opens the device and reads the instrument,
 * server, wavelength-table, status, cell and method data in turn. It then starts a status-monitor
 * thread and a continuous spectrum acquisition called the spectrum monitor. On each pass the
 * monitor thread refreshes _pdaStatus, reloads cell memory, reads back pending methods, moves
 * spectrum records into the trace buffers and resumes the spectrum monitor when the device is
 * idle. Runs go through InitializeForRun, StartRun and AcquisitionIsComplete, while a system-check
 * thread and two error-notification threads work from events and queues, with every device command
 * serialized by a lock on _pdaDevice.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// Holds the connection state and all per-device threads for the single device at Address,
    /// which must be set before Connect.
    /// </summary>
    public class PdaConnection : ICalvetixPdaConnection, IPdaConnection
    {
        #region desclusion

        /// <summary>
        /// Carries the serial number read by GetInstInfo; it is an empty string until a read has
        /// been made.
        /// </summary>
        private class PdaInstInfoPC : IPdaInstInfoPC
        {
            #region getter/setter

            public string SerialNumber
            {
                get
                {
                    return _serialNumber;
                }
                set
                {
                    _serialNumber = value;
                }
            }
            private string _serialNumber = String.Empty;

            #endregion
        }

        /// <summary>
        /// Holds the latest detector signals exposed through Monitor; the Signals array is handed
        /// to the data buffer in the constructor and passed to the monitor-data buffer every second
        /// monitor pass.
        /// </summary>
        private class PdaMonitorData : IPdaMonitorData
        {
            #region getter/setter

            public double[] Signals
            {
                get
                {
                    return _signals;
                }
            }
            /// <summary>
            /// One slot per channel plus a last reference slot at INDEX_REFERENCE, so the length is
            /// INDEX_REFERENCE + 1.
            /// </summary>
            private double[] _signals = new double[ADBufPDA.INDEX_REFERENCE + 1];

            /// <summary>
            /// Channel numbers are 1-based, so Signal(1) reads slot 0, and a number outside
            /// 1..Signals.Length throws IndexOutOfRangeException.
            /// </summary>
            public double Signal(int chNo)
            {
                return _signals[chNo - 1];
            }
            public double Reference
            {
                get
                {
                    return _signals[ADBufPDA.INDEX_REFERENCE];
                }
            }

            /// <summary>
            /// Set by CheckStatus from the operating-time counter on each successful status poll.
            /// </summary>
            public int D2LampOperatingTime
            {
                get
                {
                    return _d2LampOperatingTime;
                }
                set
                {
                    _d2LampOperatingTime = value;
                }
            }
            private int _d2LampOperatingTime;

            public int WLampOperatingTime
            {
                get
                {
                    return _wLampOperatingTime;
                }
                set
                {
                    _wLampOperatingTime = value;
                }
            }
            private int _wLampOperatingTime;

            #endregion
        }

        /// <summary>
        /// Carries no data; its instance is the lock that keeps starting, stopping and reading
        /// spectrum acquisition from interleaving.
        /// </summary>
        private class AcqData
        {
            #region constructor

            public AcqData()
            {
            }

            #endregion
        };

        #endregion

        #region const member

        /// <summary>
        /// 3600 * 1000 = 3,600,000 ms, one hour, applied by Standby as the stop time of a preview
        /// run.
        /// </summary>
        private const int PREVIEW_STOPTIME = 3600 * 1000;   // preview時のｽﾄｯﾌﾟﾀｲﾑ(msec)

        #endregion

        #region private member

        // base
        private bool _connected;
        /// <summary>
        /// Passed to PDADevice.Open by Connect.
        /// </summary>
        private string _address;
        /// <summary>
        /// Passed to every PDADevice.Open call, in Connect and in GetInfoFromDevice.
        /// </summary>
        private WSAProtNET _wsaProt;
        /// <summary>
        /// Issues commands through _pdaCommand and is also the lock object that serializes every
        /// command, so only one command is in flight at a time across all threads.
        /// </summary>
        private PDADevice _pdaDevice;
        private PDACommand _pdaCommand;

        // Wavelenght Table
        private PdaEleToWaveTable _elementTable0;
        /// <summary>
        /// Replaced together with _elementTable0, and only when both reads in GetElementTable
        /// succeed.
        /// </summary>
        private PdaEleToWaveTable _elementTable1;

        // instrument information
        private PdaInstInfo _pdaInstInfo;
        private PdaInstInfoPC _pdaInstInfoPC;
        private string _romVersion;

        // server information
        private PdaServerInfo _pdaServerInfo;

        // status
        private PdaStatusPC_BELRARO _pdaStatus;
        /// <summary>
        /// Holds errors of level 2 or above collected by CheckStatus, which fetches new errors only
        /// while this queue is empty; ClearError trims it from the front.
        /// </summary>
        private Queue<PdaErrorInfo> _errorQueue;

        // cell information
        private PdaCellMemory _pdaCellMemory;

        // monitor
        private PdaMonitorData _pdaMonitorData;

        // method
        private PdaMethod_BELRARO _pdaMethod;
        /// <summary>
        /// A method that was downloaded with needsUpdate but not yet read back; it is non-null only
        /// while _needsUpdateMethod is set, and GetLastMethod prefers it to _pdaMethod.
        /// </summary>
        private PdaMethod_BELRARO _lastMethod;
        /// <summary>
        /// Stop time in ms, -1 until set; the spectrum monitor downloads -1 whatever this holds.
        /// </summary>
        private int _stopTime;

        private bool _keyLock;
        private bool _systemKeyLock;
        /// <summary>
        /// While true, CheckSpectrumMonitor leaves a suspended spectrum monitor suspended.
        /// </summary>
        private bool _sequenceRunning;

        // acquisition
        private AcqData _acqData;
        /// <summary>
        /// Receive buffer reused for every GetSpectrum chunk in AcquireBufferData.
        /// </summary>
        private PdaSpectrumBuffer _pdaBuffer;
        /// <summary>
        /// Trace and spectrum buffers that AcquireBufferData fills.
        /// </summary>
        private ADBufPDA _dataBuffer;
        private MDBufPDA _monitorDataBuffer;

        // monitoring thread
        private Thread _monitorThread;
        /// <summary>
        /// Created fresh by each StartStatusMonitor call, so a stop signal from an earlier session
        /// cannot end a new thread.
        /// </summary>
        private AutoResetEvent _stopMonitorThreadEvent;
        /// <summary>
        /// Set by the one-shot timer in TimerElapsed to wake the monitor loop for its next pass.
        /// </summary>
        private AutoResetEvent _monitorTimerEvent;
        /// <summary>
        /// Monitor period in ms, 500 from the constructor; it is also the WaitAny timeout, so a
        /// pass still runs if the timer never fires.
        /// </summary>
        private int _monitorCycle;
        private bool _monitorThreadRunning;

        /// <summary>
        /// Set once StartDataBuffering succeeds; AcquireBufferData stores records only while this
        /// or _analysisStarted is true.
        /// </summary>
        private bool _acquisitionRunning;
        /// <summary>
        /// True from a download with needsUpdate until UploadMethod succeeds; while true the
        /// spectrum monitor is not resumed and IsWaitingStatus reports true.
        /// </summary>
        private bool _needsUpdateMethod;
        /// <summary>
        /// True from InitializeForRun until AcquisitionIsComplete; it turns on the run state
        /// machine in CheckStatus and blocks spectrum-monitor resume.
        /// </summary>
        private bool _initializedForRun;
        private bool _previewRun;
        /// <summary>
        /// Request set by AbortRun and consumed by the next CheckStatus pass.
        /// </summary>
        private bool _analysisAborted;
        /// <summary>
        /// Run progress: started is set when the device reports a start, stopped when it reports a
        /// stop or an abort arrives, and completed when AcquireBufferData finds no records left
        /// after the stop.
        /// </summary>
        private bool _analysisStarted;
        private bool _analysisStopped;
        private bool _analysisCompleted;

        private SpectrumMonitor _spectrumMonitor;
        /// <summary>
        /// Resume request polled by CheckSpectrumMonitor; it stays set until a resume leaves the
        /// monitor Running.
        /// </summary>
        private bool _needsResumeSpectrumMonitor;

        // system check
        private Thread _systemCheckThread;
        /// <summary>
        /// Wakes SystemCheckThreadProc; as an AutoResetEvent, one Set starts at most one check.
        /// </summary>
        private AutoResetEvent _systemCheckStartEvent;
        /// <summary>
        /// Set by CancelSystemCheck and AbortSystemCheck, and consumed by the 500 ms wait in
        /// GetVPReport's poll loop.
        /// </summary>
        private AutoResetEvent _systemCheckCancelEvent;
        /// <summary>
        /// Created once in the constructor with this connection as parent; its instance is also the
        /// lock for CurrentIndex and CurrentStartTime.
        /// </summary>
        private CbmSystemCheck _systemCheck;

        /// <summary>
        /// Written by the system-check thread, AbortSystemCheck and InitializeSystemCheck; Error
        /// stays until the next check starts or Connect resets it.
        /// </summary>
        private EnumSystemCheckState _systemCheckRunState;
        /// <summary>
        /// True for the whole of one check on the system-check thread; it makes IsBusy and KeyLock
        /// true.
        /// </summary>
        private bool _systemCheckRunning;
        private string _systemCheckLastResult;
        private string _systemCheckLastDateChecked;

        private PdaSystemCheckParameter _systemCheckParameter;

        // error notification
        private Thread _commErrorThread;
        private AutoResetEvent _commErrorThreadEvent;
        /// <summary>
        /// Codes from the device's comm-error event, drained by CommErrorThreadProc.
        /// </summary>
        private Queue<int> _commErrorQueue;

        // pda error notification
        private Thread _pdaErrorThread;
        private AutoResetEvent _pdaErrorThreadEvent;
        /// <summary>
        /// Items queued by NotifyPdaError and NotifyPdaErrors, drained by ErrorThreadProc.
        /// </summary>
        private Queue<PdaErrorQueueItem> _pdaErrorQueue;

        #endregion

        #region event handler

        // public event
        public event PdaCommErrorEventHandler CommErrorEvent;
        public event PdaErrorEventHandler ErrorEvent;
        public event MonitorDataReceivedEventHandler MonitorDataReceived;
        public event MethodDataReceivedEventHandler MethodDataReceived;

        #endregion

        #region Connection Properties

        /// <summary>
        /// Set from Connect's result and cleared by Disconnect.
        /// </summary>
        public bool Connected
        {
            get
            {
                return _connected;
            }
        }

        /// <summary>
        /// True only while connected with a system check or an initialized, started run active;
        /// continuous spectrum monitoring alone does not count.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                if ( ! Connected ) return false;    //ﾓｼﾞｭｰﾙ未接続はfalse

                if ( IsSystemCheckRunning ) return true;    //ｼｽﾃﾑﾁｪｯｸ実行中はtrue

                if ( IsRunning ) return true;   //ﾗﾝ中はtrue

                return false;   //上記以外はfalse
            }
        }

        /// <summary>
        /// Checks in order: connected, no error or caution, not busy, then Action 0 or 2. For
        /// example, a connected, error-free device with Action 3 is not ready.
        /// </summary>
        public bool IsReady
        {
            get
            {
                if ( ! Connected ) return false;    //ﾓｼﾞｭｰﾙ未接続はfalse

                if ( IsError ) return false;    //ｴﾗｰ中はfalse

                if ( IsBusy ) return false; //busy中はfalse

                if (_pdaStatus.Action == 0 || _pdaStatus.Action == 2) return true;  //Idle中、analysis中はtrue

                return false;   //上記以外はfalse
            }
        }

        /// <summary>
        /// Caution counts as error too, so the Caution bit that IsCellConnected tests for a missing
        /// cell also makes this true.
        /// </summary>
        public bool IsError
        {
            get
            {
                if ( ! Connected ) return false;    //ﾓｼﾞｭｰﾙ未接続はfalse

                //error flagが立っていればtrue
                if ( _pdaStatus.ErrorFlag != 0 ) return true;

                //cautionフラグが立っていればtrue
                if ( _pdaStatus.Caution != 0 ) return true;

                return false;   //上記以外はfalse
            }
        }

        /// <summary>
        /// All three must hold: device Action 2, InitializeForRun called, and a start seen by
        /// CheckStatus. Action 2 without an initialized, started run returns false.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                if ( ! Connected ) return false;    //ﾓｼﾞｭｰﾙ未接続はfalse

                if (_pdaStatus.Action == 2 && _initializedForRun && _analysisStarted) return true; //Running中でrun実行中ならtrue

                return false;   //上記以外はfalse
            }
        }

        /// <summary>
        /// True between a download that needs read-back and the UploadMethod that completes it on
        /// the monitor thread.
        /// </summary>
        public bool IsWaitingStatus
        {
            get
            {
                if (_needsUpdateMethod) return true;

                return false;   //上記以外はfalse
            }
        }
        #endregion

        #region Control Properties

        /// <summary>
        /// SystemKeyLock and a running system check override the user lock: the getter returns true
        /// while any is set, and the setter changes only the user lock.
        /// </summary>
        public bool KeyLock
        {
            get
            {
                return (_keyLock || SystemKeyLock || _systemCheckRunning);
            }
            set
            {
                _keyLock = value;
            }
        }

        /// <summary>
        /// Not reset by Connect, unlike the user lock.
        /// </summary>
        public bool SystemKeyLock
        {
            get
            {
                return _systemKeyLock;
            }
            set
            {
                _systemKeyLock = value;
            }
        }

        /// <summary>
        /// While true, the monitor thread does not resume a suspended spectrum monitor.
        /// </summary>
        public bool SequenceRunning
        {
            get
            {
                return _sequenceRunning;
            }
            set
            {
                _sequenceRunning = value;
            }
        }

        #endregion

        #region Status Properties

        /// <summary>
        /// These hold the values from the last successful read by Connect or GetInfoFromDevice; the
        /// instrument, ROM and server fields are null before any read.
        /// </summary>
        public PdaInstInfo InstInfo
        {
            get
            {
                return _pdaInstInfo;
            }
        }

        public IPdaInstInfoPC InstInfoPC
        {
            get
            {
                return _pdaInstInfoPC;
            }
        }

        public string RomVersion
        {
            get
            {
                return _romVersion;
            }
        }

        public PdaServerInfo ServerInfo
        {
            get
            {
                return _pdaServerInfo;
            }
        }

        /// <summary>
        /// Cleared when the status shows no cell and reloaded by the monitor thread when one
        /// appears.
        /// </summary>
        public PdaCellMemory CellInfo
        {
            get
            {
                return _pdaCellMemory;
            }
        }

        public PdaStatusPC_BELRARO Status
        {
            get
            {
                return _pdaStatus;
            }
        }

        #endregion

        #region Monitor Properties

        /// <summary>
        /// Only the D2 lamp time is written in this class, by CheckStatus on each pass.
        /// </summary>
        public IPdaMonitorData Monitor
        {
            get
            {
                return _pdaMonitorData;
            }
        }

        #endregion

        #region Control Properties

        /// <summary>
        /// Returns the live object that UploadMethod refreshes, whereas GetMethod returns a clone.
        /// </summary>
        public PdaMethod_BELRARO Method
        {
            get
            {
                return _pdaMethod;
            }
        }

        /// <summary>
        /// Returns a clone, so callers can edit it without touching the stored method;
        /// NeedsDownloadMethod compares against such a copy.
        /// </summary>
        public PdaMethod_BELRARO GetMethod()
        {
            return (PdaMethod_BELRARO)this._pdaMethod.Clone();
        }

        /// <summary>
        /// Records the stop time even when nothing is downloaded. During a run the method is always
        /// sent. Otherwise it is sent only when NeedsDownloadMethod finds a difference, and the
        /// spectrum monitor is suspended around the download; the monitor thread resumes it once
        /// the method has been read back.
        /// </summary>
        public void SetMethod(PdaMethod_BELRARO method)
        {
            this._stopTime = method.StopTime;

            if (this._initializedForRun)
            {
                // during run
                this.DownloadMethod(method);
                return;
            }

            // not run
            if (this.NeedsDownloadMethod(method))
            {
                this.SuspendSpectrumMonitor();
                this.DownloadMethod(method);
                // The resume is deferred: CheckSpectrumMonitor waits until _needsUpdateMethod
                // clears and the device is idle, so the restart uses the read-back method.
                this._needsResumeSpectrumMonitor = true;
            }
        }

        /// <summary>
        /// Setting this during a run downloads the new stop time at once without read-back; outside
        /// a run the value is only stored.
        /// </summary>
        public int StopTime
        {
            get
            {
                return _stopTime;
            }

            set
            {
                _stopTime = value;

                this.OnStopTimeChanged();
            }
        }

        public ICbmSystemCheck SystemCheck
        {
            get
            {
                return _systemCheck;
            }
        }

        /// <summary>
        /// Changes reach the device only through DownloadChkPar, which Connect calls.
        /// </summary>
        public IPdaSystemCheckParameter ChkPar
        {
            get
            {
                return _systemCheckParameter;
            }
        }

        /// <summary>
        /// These set-up calls only forward the index and flags to _dataBuffer or
        /// _monitorDataBuffer; no lock is taken here.
        /// </summary>
        public void SetMultiChromatogram(int index, IPdaMultiChromatogram chrom)
        {
            this._dataBuffer.SetMultiChromatogram(index, chrom);
        }

        public ITraceDataBuffer GetDataBuffer(int index)
        {
            return this._dataBuffer.GetTraceDataBuffer(index);
        }

        public ISpectrumTraceDataBuffer GetSpectrumDataBuffer(int index)
        {
            return this._dataBuffer.GetSpectrumTraceDataBuffer(index);
        }

        public IMonitorTraceDataBuffer GetMonitorDataBuffer(int index)
        {
            return this._monitorDataBuffer.GetMonitorTraceDataBuffer(index);
        }

        public void SetupBuffering(int index, bool bufUse)
        {
            this._dataBuffer.EnableADBuf(index, bufUse);
        }

        public void SetupSpectrumBuffering(int index, bool bufUse, double wavelengthStart, double wavelengthTo, int wavelengthStep)
        {
            this._dataBuffer.EnableSPBuf(index, bufUse, wavelengthStart, wavelengthTo, wavelengthStep);
        }

        public void SetupMonitorBuffering(int index, bool bufUse)
        {
            this._monitorDataBuffer.EnableMDBuf(index, bufUse);
        }

        /// <summary>
        /// Sends the clear command only when connected. When not connected, res stays 0, so the
        /// method returns true after trimming the local queue.
        /// </summary>
        public bool ClearError()
        {
            int res = 0;
            if (Connected)
            {
                lock (_pdaDevice)
                {
                    res = _pdaCommand.ClearError();
                }
            }
            
            // ｴﾗｰｷｭｰが存在するまで取り出しを続ける
            lock (_errorQueue)
            {
                // Dequeues from the front and stops at the first entry of level 5 or above, which
                // stays queued with everything behind it. For example, levels [2,3,5,2] leave
                // [5,2].
                while (_errorQueue.Count > 0)
                {
                    PdaErrorInfo err = _errorQueue.Peek();

                    //caution以上になったら終了
                    if ((int)err.ErrLevel >= 5) break;

                    _errorQueue.Dequeue();
                }
            }

            return (res == 0) ? true : false;
        }

        /// <summary>
        /// Refused while the user lock, the system lock or a running system check is set, or while
        /// a check or run makes the device busy.
        /// </summary>
        public bool SetLamp(int lamp)
        {
            if (!Connected) return false;   //未接続はfalse

            if (KeyLock || IsBusy) return false;    //KeyLockされていたらfalse

            int res = 0;

            //lampのstatus monitor中断
            this.SuspendSpectrumMonitor();

            //lamp切替
            res = this.LampOn(lamp);

            //initializeForrun実行済みでなければ、中断していたstatus monitorを再開させる
            if (!this._initializedForRun)
            {
                // During a run the spectrum monitor stays suspended, and AcquireBufferData
                // requests the resume when the run completes.
                this._needsResumeSpectrumMonitor = true;
            }

            return (res == 0) ? true : false;
        }

        /// <summary>
        /// Both instrument calls succeed without doing anything; Connect and Disconnect do the real
        /// work.
        /// </summary>
        public bool ConnectInstrument()
        {
            return true;
        }

        public bool DisconnectInstrument()
        {
            return true;
        }

        /// <summary>
        /// Returns true once the request is queued, not when the check finishes; progress and
        /// results come later through GetSystemCheckProgress and GetSystemCheckResult. The gates
        /// reject a second request while one is running.
        /// </summary>
        public bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType)
        {
            if (!Connected) return false;   //未接続はfalse

            if (IsError) return false;  //Error状態はfalse

            if (IsBusy) return false;   //他のCBMがBusyならfalse

            if (this._systemCheckRunning) return false;  //Exec中はfalse

            _systemCheck.Mode = mode;
            _systemCheck.ReportType = reportType;

            // quick is true for StrictCheck; GetVPReport makes the same choice when it picks the
            // 300 s timeout and sends the explicit start command.
            bool quick = (mode == EnumSystemCheckMode.StrictCheck);

            SystemCheckComponent comp = new SystemCheckComponent();
            comp.Name = Properties.Resources.ComponentName_PDA;
            comp.EstimatedTime = LCID.GetEstimatedTimeForVPReport(67, quick);
            _systemCheck.CheckComponents = new SystemCheckComponent[] { comp };

            // The check runs on SystemCheckThreadProc, so mode, report type and components are all
            // set before this signal.
            _systemCheckStartEvent.Set();

            return true;
        }

        public void CancelSystemCheck()
        {
            if (!Connected) return;

            // Forwarded only while Running, so a cancel during Stopping, or before the thread has
            // picked up the start, is dropped.
            if (_systemCheckRunState != EnumSystemCheckState.Running) return;

            _systemCheckCancelEvent.Set();
        }

        /// <summary>
        /// Returns null while running or stopping and after an error, even when an earlier result
        /// is stored.
        /// </summary>
        public SystemCheckResult GetSystemCheckResult()
        {
            if (_systemCheckRunState != EnumSystemCheckState.Idle) return null;

            return _systemCheck.Result;
        }

        public SystemCheckProgress GetSystemCheckProgress()
        {
            if (IsSystemCheckRunning)
            {
                int index;
                int startTime;

                lock (_systemCheck)
                {
                    index = _systemCheck.CurrentIndex;
                    startTime = _systemCheck.CurrentStartTime;
                }

                int tickCount = Environment.TickCount & Int32.MaxValue;

                // TickCount is masked to 0..Int32.MaxValue, and a smaller reading is treated as a
                // wrap. For example, a start of Int32.MaxValue - 100 and a now of 50 give 150 ms.
                int elapes = (tickCount > startTime) ? (tickCount - startTime) : (Int32.MaxValue - startTime + tickCount);

                SystemCheckProgress progress = new SystemCheckProgress();
                progress.CurrentStep = index;
                progress.CurrentElapsed = elapes;

                return progress;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region Acquisition Function
        // Pdaの測光準備
        public void InitializeForRun()
        {
            //statusﾓﾆﾀｰを中断
            this.SuspendSpectrumMonitor();

            //ｴﾗｰ通知ON
            EnableEventIn(true);

            // Traces are reset here; CheckStatus calls StartTrace later, when the device reports
            // the start.
            _dataBuffer.ResetTrace();

            // Setting this turns on the run state machine in CheckStatus and keeps
            // CheckSpectrumMonitor from resuming until AcquisitionIsComplete.
            this._initializedForRun = true;
            this._previewRun = false;
            this._analysisStarted = false;
            this._analysisStopped = false;
            this._analysisAborted = false;
            this._analysisCompleted = false;
        }

        /// <summary>
        /// Only preview changes the stop time. Assigning StopTime downloads it at once if
        /// InitializeForRun has run, and otherwise only stores it.
        /// </summary>
        public void Standby(bool preview = false)
        {
            this._previewRun = preview;
            if (_previewRun)
            {
                StopTime = PREVIEW_STOPTIME;
            }
        }
        
        // Acquisistion終了検知
        public void AcquisitionIsComplete()
        {
            //ｴﾗｰの通知を停止
            EnableEventIn(false);
            // Clearing the run flag and raising the resume request lets CheckSpectrumMonitor
            // restart spectrum monitoring once the device is idle and no method read-back is
            // pending.
            this._initializedForRun = false;
            this._previewRun = false;
            this._needsResumeSpectrumMonitor = true;
        }

        // run状態を中止するときは、必ず呼び出す
        public void AbortRun()
        {
            // When the spectrum monitor is not Running, as it is normally suspended during a run,
            // the analysis is stopped on the device directly. While it is Running, no stop is
            // sent, so spectrum monitoring continues.
            lock (_spectrumMonitor)
            {
                if (_spectrumMonitor.State != EnumSpectrumMonitorStates.Running)
                {
                    // ｽﾍﾟｸﾄﾙ監視中でない場合は強制的に停止させる
                    this.StopAnalysis();
                }
            }

            // The next CheckStatus pass consumes this flag and marks the run stopped, so
            // AcquireBufferData can complete it even if no start was seen.
            if (this._initializedForRun)
            {
                this._analysisAborted = true;
            }
        }

        /// <summary>
        /// Does nothing unless InitializeForRun has been called, and the start result is not
        /// returned to the caller.
        /// </summary>
        public void StartRun()
        {
            if (_initializedForRun)
            {
                StartAnalysis();
            }
        }

        #endregion

        #region constructor / destructor

        /// <summary>
        /// Starts the system-check thread and the two error-notification threads at once; the
        /// status monitor and the spectrum monitor start only in Connect. All three are background
        /// threads, so they do not keep the process alive.
        /// </summary>
        public PdaConnection()
        {
            this._connected = false;

            // データﾊﾞｯﾌｧーの初期化
            this._monitorCycle = 500;   //好きな幅に設定
            this._monitorThreadRunning = false;
            this._acqData = new PdaConnection.AcqData();
            this._pdaBuffer = new PdaSpectrumBuffer();
            this._acquisitionRunning = false;

            // create WSA protector
            this._wsaProt = new WSAProtNET();

            // create PDADevice
            this._pdaDevice = new PDADevice(false);

            // create PDACommand
            this._pdaCommand = new PDACommand(this._pdaDevice);

            // information
            this._pdaInstInfoPC = new PdaInstInfoPC();

            // status
            this._pdaStatus = new PdaStatusPC_BELRARO();

            //error
            this._errorQueue = new Queue<PdaErrorInfo>();

            // cell information
            this._pdaCellMemory = new PdaCellMemory();

            // monitor
            this._pdaMonitorData = new PdaMonitorData();

            // method
            this._pdaMethod = new PdaMethod_BELRARO();
            this._lastMethod = null;

            this._stopTime = -1;
            this._keyLock = false;
            this._systemKeyLock = false;
            this._sequenceRunning = false;

            // buffer
            this._dataBuffer = new ADBufPDA();
            // Hands the monitor signal array to the data buffer; the monitor loop later passes the
            // same array to the monitor-data buffer.
            this._dataBuffer.SetMonitorDataBuffer(this._pdaMonitorData.Signals);
            this._monitorDataBuffer = new MDBufPDA();

            // run
            this._initializedForRun = false;
            this._previewRun = false;
            this._analysisAborted = false;
            this._analysisStarted = false;
            this._analysisStopped = false;
            this._analysisCompleted = false;

            // spectrum
            this._spectrumMonitor = new SpectrumMonitor();
            this._needsResumeSpectrumMonitor = false;

            // system check
            this._systemCheckParameter = new PdaSystemCheckParameter();

            this._systemCheckLastResult = String.Empty;
            this._systemCheckLastDateChecked = String.Empty;

            this._systemCheckRunState = EnumSystemCheckState.Idle;
            this._systemCheckRunning = false;

            this._systemCheck = new CbmSystemCheck(this);
            this._systemCheckStartEvent = new AutoResetEvent(false);
            this._systemCheckCancelEvent = new AutoResetEvent(false);
            this._systemCheckThread = new Thread(new ThreadStart(SystemCheckThreadProc));
            this._systemCheckThread.IsBackground = true;
            this._systemCheckThread.Start();

            // comm error
            this._commErrorQueue = new Queue<int>();
            this._commErrorThreadEvent = new AutoResetEvent(false);
            this._commErrorThread = new Thread(new ThreadStart(CommErrorThreadProc));
            this._commErrorThread.IsBackground = true;
            this._commErrorThread.Start();

            // From here on, any device comm error disconnects and then queues a notification; see
            // OnDeviceCommError.
            this._pdaDevice.CommErrorEvent += new CbmCommErrorEventHandler(OnDeviceCommError);

            // pda error
            this._pdaErrorQueue = new Queue<PdaErrorQueueItem>();
            this._pdaErrorThreadEvent = new AutoResetEvent(false);
            this._pdaErrorThread = new Thread(new ThreadStart(ErrorThreadProc));
            this._pdaErrorThread.IsBackground = true;
            this._pdaErrorThread.Start();
        }
        #endregion

        #region backing Property

        public string Address
        {
            get
            {
                return _address;
            }
            set
            {
                _address = value;
            }
        }

        /// <summary>
        /// Tests bit value 2 of the cached Caution word, so the answer is only as fresh as the last
        /// status read. For example, Caution 3 gives false and Caution 1 gives true.
        /// </summary>
        public bool IsCellConnected
        {
            get
            {
                //Caution(Cell not connected)が立っていたらfalseを返す
                if ((_pdaStatus.Caution & 2) != 0)
                {
                    return false;
                }

                return true;
            }
        }

        #endregion

        #region connection, disconnection

        /// <summary>
        /// Each step runs only if all earlier steps returned 0, and the first failure closes the
        /// device. Status must be read before cell info, because UpdateCellInfo tests
        /// IsCellConnected against that status.
        /// </summary>
        public bool Connect()
        {
            int res = _pdaDevice.Open(_address, _wsaProt);
            if (res == 0) res = SetDateTime();
            if (res == 0) res = GetInstInfo();
            if (res == 0) res = GetServerInfo();
            if (res == 0) res = GetElementTable();
            if (res == 0) res = UpdateStatus();
            if (res == 0) res = UpdateCellInfo();
            if (res == 0)
            {
                res = UploadMethod();

                if (res == 0)
                {
                    //Slit状態に応じたﾄﾚｰｽﾊﾞｯﾌｧーを割り当てるｸﾗｽの
                    //SlitWidthを更新
                    this._dataBuffer.SlitWidth = this._pdaMethod.SlitWidth;
                }
            }
            // System-check thresholds are sent last; a failure here still closes the device.
            if (res == 0) res = DownloadChkPar();

            if (res == 0)
            {
                // ｴﾗｰの通知をOFF
                EnableEventIn(false);

                // ﾊﾞｯﾌｧﾘﾝｸﾞﾓｰﾄﾞを設定
                SetBufferingMode(0);

                // 各種監視ｽﾚｯﾄﾞを開始
                StartStatusMonitor();
                // Starts after the status thread. With no read-back pending yet, it downloads the
                // just-uploaded method with StopTime -1 and starts continuous acquisition.
                StartSpectrumMonitor();

                // system check 初期化
                InitializeSystemCheck();
            }
            else
            {
                _pdaDevice.Close();
            }

            // The user key lock is cleared on every attempt, successful or not, and SystemKeyLock
            // is left alone.
            this._keyLock = false;
            this._connected = (res == 0);
            return this._connected;
        }

        /// <summary>
        /// Tears down in roughly the reverse order of Connect: spectrum monitor while the device is
        /// still open, then the status thread, then any running system check. It then restores
        /// buffering mode 1 and the event mask before closing, and clears _connected in all cases.
        /// </summary>
        public void Disconnect()
        {
            // 各種監視ｽﾚｯﾄﾞを停止
            StopSpectrumMonitor();
            _monitorDataBuffer.Reset();
            StopStatusMonitor();

            // system check 終了
            TerminateSystemCheck();

            // ﾊﾞｯﾌｧﾘﾝｸﾞﾓｰﾄﾞを設定
            SetBufferingMode(1);

            // ｴﾗｰの通知をON
            EnableEventIn(true);

            // 切断
            _pdaDevice.Close();

            this._connected = false;
        }

        /// <summary>
        /// Opens, reads and closes without touching _connected or any thread, and closes even when
        /// Open failed. As a side effect it overwrites the cached instrument, ROM, serial and
        /// server information.
        /// </summary>
        public bool GetInfoFromDevice(string address)
        {
            int res = _pdaDevice.Open(address, _wsaProt);
            if (res == 0) res = GetInstInfo();
            if (res == 0) res = GetServerInfo();

            _pdaDevice.Close();

            return (res == 0);
        }
        #endregion

        #region Internal Property

        private bool IsSystemCheckRunning
        {
            get
            {
                return this._systemCheckRunning;
            }
        }

        #endregion

        #region Status and Error

        /// <summary>
        /// Used only by Connect; the monitor thread refreshes status through CheckStatus.
        /// </summary>
        private int UpdateStatus()
        {
            int res = 0;
            lock (_pdaDevice)
            {
                res = _pdaCommand.UpdateStatus(ref _pdaStatus); 
            }

            return res;
        }

        /// <summary>
        /// A result of 1 from the cell read becomes an empty cell record and success, so Connect
        /// does not fail for that case; any other non-zero result is returned as is.
        /// </summary>
        private int UpdateCellInfo()
        {
            int res = 0;

            if (IsCellConnected)
            {
                lock (_pdaDevice)
                {
                    res = _pdaCommand.UpdateCellMemory(ref _pdaCellMemory);
                }

                // cell is not installed
                if (res == 1)
                {
                    _pdaCellMemory.Clear();
                    res = 0;
                }
            }
            else
            {
                _pdaCellMemory.Clear();
            }

            return res;
        }

        #endregion

        #region Method
        // needsUpdate : ダウンロード後、改めてアップロードして更新する
        // DownloadはlampOnからも呼ばれる
        private int DownloadMethod(PdaMethod_BELRARO method, bool needsUpdate = true)
        {
            //メソッドのダウンロード
            int res = 0;

            lock (_pdaDevice)
            {
                res = _pdaCommand.SetMethod(method);
            }          
            
            // Busyの場合はリトライ
            if (res == -2147199722)
            {
                // On that one result code, the download is retried up to 15 more times at 200 ms
                // intervals, about 3,000 ms at most. Any other result, success or failure, ends
                // the retries.
                int retryCount = 15;
                int retryInterval = 200;

                while (retryCount-- > 0)
                {
                    System.Threading.Thread.Sleep(retryInterval);
                    lock (_pdaDevice)
                    {
                        res = _pdaCommand.SetMethod(method);
                    }
                    
                    if (res != -2147199722)   //抜けるための条件
                    {
                        break;
                    }
                }
            }

            // 成功し、且つ更新フラグがある場合はアップロード
            if (res == 0)
            {
                // With needsUpdate, the method is kept as pending and the monitor thread later
                // reads the device's copy back through UploadMethod. Without it, the sent values
                // go into _pdaMethod at once and any pending method is discarded.
                if (needsUpdate)
                {
                    this._lastMethod = method;
                    this._needsUpdateMethod = true;
                }
                else
                {
                    this._lastMethod = null;
                    this._pdaMethod.Set(method);
                    this._needsUpdateMethod = false;
                }
            }

            // A failure leaves _pdaMethod, _lastMethod and the pending flag unchanged.
            return res;
        }

        /// <summary>
        /// Reads the device's method into _pdaMethod and drops the pending method on success. On
        /// failure the pending flag stays set, so CheckMethod tries again on its next pass.
        /// </summary>
        private int UploadMethod()
        {
            int res = 0;

            lock (_pdaDevice)
            {
                res = _pdaCommand.UpdateMethod(ref _pdaMethod);

                if (res == 0)
                {
                    this._lastMethod = null;
                    this._needsUpdateMethod = false;
                }
            }

            return res;
        }

        /// <summary>
        /// Starts from GetLastMethod, so a method still waiting for read-back is not lost when only
        /// the lamp changes; the download uses needsUpdate, so the values are read back afterwards.
        /// </summary>
        private int LampOn(int lamp)
        {
            int res = 0;

            // メソッドにパラメーターをセット
            // 更新しなければならないパラメーターがある場合は更新してあるので、
            // それをセットして保有する。
            PdaMethod_BELRARO tempmethod = this.GetLastMethod();
            tempmethod.LampSwitch = lamp;

            // ﾀﾞｳﾝﾛｰﾄﾞ
            res = DownloadMethod(tempmethod);

            return res;
        }
        #endregion

        #region others

        /// <summary>
        /// Sends the PC's local time with its UTC offset; in Connect this is the first command
        /// after Open.
        /// </summary>
        private int SetDateTime()
        {
            int res = 0;

            lock (_pdaDevice)
            {
                // 日付と時刻を設定
                res = _pdaCommand.SetDateTime(DateTimeOffset.Now);
            }

            return res;
        }

        /// <summary>
        /// Makes three reads under one lock, each only if the one before succeeded, so after a
        /// failure the later fields keep their old values. The serial number is assigned even when
        /// its own read fails.
        /// </summary>
        private int GetInstInfo()
        {
            int res = 0;
            String serialNumber;

            lock (_pdaDevice)
            {
                // HW情報を取得
                res = _pdaCommand.GetInstInfo(out _pdaInstInfo);

                if (res == 0)
                {
                    res = _pdaCommand.GetRomVersion(out _romVersion);
                }

                if (res == 0)
                {
                    res = _pdaCommand.GetSerialNumber(out serialNumber);
                    this._pdaInstInfoPC.SerialNumber = serialNumber;
                }
            }

            return res;
        }

        private int GetServerInfo()
        {
            int res = 0;

            lock (_pdaDevice)
            {
                // ｻｰﾊﾞｰ情報を取得
                res = _pdaCommand.GetServerInfo(out _pdaServerInfo);
            }

            return res;
        }

        /// <summary>
        /// Reads tables 0 and 1 into locals and commits both to the fields and the data buffer only
        /// if both reads succeed, so a half read never replaces the old pair.
        /// </summary>
        private int GetElementTable()
        {
            int res = 0;

            // data elementと波長の関係情報を取得
            PdaEleToWaveTable t0 = null;
            PdaEleToWaveTable t1 = null;

            lock (_pdaDevice)
            {
                res = _pdaCommand.GetEleToWaveTable(0, out t0);

                if (res == 0)
                {
                    res = _pdaCommand.GetEleToWaveTable(1, out t1);
                }
            }

            if (res == 0)
            {
                _elementTable0 = t0;
                _elementTable1 = t1;
                _dataBuffer.SetElementWavelengthTable(_elementTable0, _elementTable1);
            }

            return res;
        }

        #endregion

        #region data getting methods

        /// <summary>
        /// Connect sets mode 0 and Disconnect sets mode 1; neither checks the result.
        /// </summary>
        private int SetBufferingMode(int mode)
        {
            int res = 0;

            lock (_pdaDevice)
            {
                res = _pdaCommand.SetBufferingMode(mode);
            }

            return res;
        }

        /// <summary>
        /// Uses the same retry rule as DownloadMethod: up to 15 retries at 200 ms on that one
        /// result code.
        /// </summary>
        private int StartAnalysis()
        {
            int res = 0;

            lock (_pdaDevice)
            {
                // 分析スタート
                res = _pdaCommand.StartAnalysis();
            }

            //ﾋﾞｼﾞ状態の場合、リトライを挟む
            if (res == -2147199722)
            {
                int retryCount = 15;
                int retryInterval = 200;
                while (retryCount-- > 0)
                {
                    System.Threading.Thread.Sleep(retryInterval);
                    lock (_pdaDevice)
                    {
                        res = _pdaCommand.StartAnalysis();
                    }
                    //抜けるための条件
                    if (res != -2147199722)
                    {
                        break;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Makes a single attempt with no retry; every caller in this class ignores the result.
        /// </summary>
        private int StopAnalysis()
        {
            int res = 0;

            lock (_pdaDevice)
            {
                // 分析ストップ
                res = _pdaCommand.StopAnalysis();
            }

            return res;
        }

        /// <summary>
        /// Passing true sends mask 0 and false sends mask 3. Notifications are masked after Connect
        /// and after AcquisitionIsComplete, and unmasked by InitializeForRun and Disconnect.
        /// </summary>
        private int EnableEventIn(bool enable = true)
        {
            int res = 0;
            int mask = (enable) ? 0 : 3;

            lock (_pdaDevice)
            {
                res = _pdaCommand.SetEventMask(mask);
            }

            return res;
        }

        /// <summary>
        /// Retries like StartAnalysis; GetVPReport calls it only in StrictCheck mode.
        /// </summary>
        private int StartSystemCheck()
        {
            int res = 0;

            lock (_pdaDevice)
            {
                res = _pdaCommand.StartSystemCheck(); 
            }
            if (res == -2147199722)
            {
                int retryCount = 15;
                int retryInterval = 200;
                while (retryCount-- > 0)
                {
                    System.Threading.Thread.Sleep(retryInterval);
                    lock (_pdaDevice)
                    {
                        res = _pdaCommand.StartSystemCheck();
                    }
                    //抜けるための条件
                    if (res != -2147199722)
                    {
                        break;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Pulls one line per command until an empty or null line or a failing result. Lines read
        /// before a failure are still returned, together with the failing code.
        /// </summary>
        private int GetSystemCheckReport(out string[] report)
        {
            int res = 0;

            List<string> report_list = new List<string>();

            while (true)
            {
                string item;
                lock (_pdaDevice)
                {
                    res = _pdaCommand.GetSystemCheckReport(out item);
                }

                if (res == 0)
                {
                    if (String.IsNullOrEmpty(item)) break;  //EOF detected

                    report_list.Add(item);
                }
                else
                {
                    break;  //error detected
                }
            }

            report = report_list.ToArray();

            return res;
        }

        /// <summary>
        /// Sends the D2 lamp change interval as threshold 1 and the minimum D2 lamp energy as
        /// threshold 3, the second only if the first succeeds; both int values are cast to uint.
        /// </summary>
        private int DownloadChkPar()
        {
            int res = 0;

            lock (_pdaDevice)
            {
                res = _pdaCommand.SetSystemCheckThreshold(1, (uint)this._systemCheckParameter.D2LampChangeInterval);
            }
            if (res == 0)
            {
                lock (_pdaDevice)
                {
                    res = _pdaCommand.SetSystemCheckThreshold(3, (uint)this._systemCheckParameter.MinimumD2LampEnergy); 
                }
            }

            return res;
        }

        #endregion

        #region monitoring

        /// <summary>
        /// Called only from Connect; each call creates new events and a new background thread.
        /// </summary>
        private void StartStatusMonitor()
        {
            _stopMonitorThreadEvent = new AutoResetEvent(false);
            _monitorTimerEvent = new AutoResetEvent(false);
            _monitorThread = new Thread(new ThreadStart(MonitorThreadProc));
            _monitorThread.IsBackground = true;
            _monitorThread.Start();
        }

        /// <summary>
        /// Does nothing when no thread exists. After the stop signal it waits 1 s and then aborts
        /// the thread; exceptions from Join or Abort are swallowed, and the reference is cleared
        /// either way.
        /// </summary>
        private void StopStatusMonitor()
        {
            if (_monitorThread != null)
            {
                _stopMonitorThreadEvent.Set();

                try
                {
                    if (!_monitorThread.Join(1000))
                    {
                        _monitorThread.Abort();
                    }
                }
                catch (Exception)
                {
                }

                _monitorThread = null;
            }
        }
        #endregion

        #region Monitor thread

        /// <summary>
        /// Runs on a timer thread and only signals the monitor loop, so all status work stays on
        /// the monitor thread.
        /// </summary>
        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            _monitorTimerEvent.Set();
        }

        /// <summary>
        /// Runs one status check at once, then each pass runs the checks in a fixed order. Status
        /// comes first, so the cell, method, buffer and spectrum checks act on fresh status. The
        /// loop ends only when the stop event wins WaitAny.
        /// </summary>
        private void MonitorThreadProc()
        {
            int beginTick = 0;
            int endTick = 0;
            int diffTick = 0;
            int interval = 0;
            int skipCount = 0;

            // 処理開始時刻を記録
            beginTick = (Environment.TickCount & Int32.MaxValue);

            // 起動直後に実行
            CheckStatus();

            System.Timers.Timer t = new System.Timers.Timer();
            t.AutoReset = false;
            t.Elapsed += new ElapsedEventHandler(TimerElapsed);

            // 次回終了時刻を設定して終了
            endTick = (Environment.TickCount & Int32.MaxValue);
            // Ticks are masked to 0..Int32.MaxValue, and a smaller end reading counts as a wrap.
            // For example, a begin of 2,147,483,600 and an end of 40 give 87 ms.
            diffTick = (endTick > beginTick) ?
                        (endTick - beginTick) :
                        (Int32.MaxValue - beginTick + endTick);
            if (diffTick < _monitorCycle)
            {
                interval = _monitorCycle - diffTick;
            }
            else
            {
                interval = _monitorCycle;
            }
            // The first wait is capped at 100 ms, so the first full pass follows soon after start.
            // For example, a 30 ms first check gives 470, which is cut to 100.
            if (interval > 100) interval = 100;
            t.Interval = interval;
            t.Start();

            _monitorThreadRunning = true;

            // Monitor-data collection restarts from empty each time the thread starts.
            _monitorDataBuffer.Reset();
            _monitorDataBuffer.SetStart();

            while (true)
            {
                // 停止要求の確認
                WaitHandle[] events = new WaitHandle[] { _stopMonitorThreadEvent, _monitorTimerEvent };
                // Index 0 is the stop event and ends the loop. Index 1 (the timer) and a timeout
                // after _monitorCycle ms both run a pass, so a missed timer cannot stall polling.
                int wait = WaitHandle.WaitAny(events, _monitorCycle);
                if (wait != 1 && wait != WaitHandle.WaitTimeout)
                {
                    break;
                }

                // 処理開始時刻を記録
                beginTick = (Environment.TickCount & Int32.MaxValue);

                CheckStatus();
                CheckCellInfo();
                CheckMethod();
                AcquireBufferData();
                CheckSpectrumMonitor();

                // Signals are recorded every second pass, about once per 1000 ms at the 500 ms
                // cycle. skipCount 0 records and sets 1; the next pass only counts back to 0.
                if (skipCount == 0)
                {
                    _monitorDataBuffer.SetData(_pdaMonitorData.Signals);
                    skipCount = 1;
                }
                else
                {
                    skipCount--;
                }

                // 処理終了時刻を記録し、次回時刻を設定
                endTick = (Environment.TickCount & Int32.MaxValue);
                // The next wait is the rest of the cycle, never below 100 ms. With a 500 ms cycle,
                // a 120 ms pass waits 380 ms, a 450 ms pass waits 100 and a 600 ms pass waits the
                // full 500.
                diffTick = (endTick > beginTick) ?
                            (endTick - beginTick) :
                            (Int32.MaxValue - beginTick + endTick);
                if (diffTick < _monitorCycle)
                {
                    interval = _monitorCycle - diffTick;
                }
                else
                {
                    interval = _monitorCycle;
                }
                if (interval < 100) interval = 100; // at least
                // Clears a timer signal left from the pass just run, so it cannot start the next
                // pass early.
                _monitorTimerEvent.Reset();
                t.Interval = interval;
                t.Start();
            }

            _monitorThreadRunning = false;

            t.Close();
        }

        /// <summary>
        /// Runs for the object's lifetime and handles one check per start signal. A cancel signal
        /// with no check running is consumed and ignored. An exception from WaitAny ends the
        /// thread.
        /// </summary>
        private void SystemCheckThreadProc()
        {
            WaitHandle[] events = new WaitHandle[] { _systemCheckCancelEvent, _systemCheckStartEvent };

            while (true)
            {
                int res;

                try
                {
                    res = WaitHandle.WaitAny(events);
                }
                catch (Exception)
                {
                    break;
                }

                if (res == 1)
                {
                    // start of system check operation

                    this._systemCheckRunning = true;
                    // The state becomes Running before the -1 notification is queued, so listeners
                    // reading the state already see Running.
                    this._systemCheckRunState = EnumSystemCheckState.Running;
                    NotifyPdaError(-1, null);

                    bool error = false;

                    // 処理開始時刻を記録
                    int tickCount = (Environment.TickCount & Int32.MaxValue);

                    // The index and start time are written under the _systemCheck lock that
                    // GetSystemCheckProgress also takes, so a reader never sees a new index paired
                    // with an old start time.
                    lock (_systemCheck)
                    {
                        _systemCheck.CurrentIndex = 0;
                        _systemCheck.CurrentStartTime = tickCount;
                    }

                    if (!GetVPReport())
                    {
                        error = true;
                    }

                    // -3 is queued only when GetVPReport succeeded, after both the result and the
                    // summary report are built.
                    if (!error)
                    {
                        CreateSystemCheckReport();
                        NotifyPdaError(-3, null);     //完了通知の送信
                    }

                    // An Error set during the check, by GetVPReport or by AbortSystemCheck from
                    // another thread, is kept; every other ending returns to Idle.
                    this._systemCheckRunState = (this._systemCheckRunState == EnumSystemCheckState.Error) ?
                                                    EnumSystemCheckState.Error : EnumSystemCheckState.Idle;

                    this._systemCheckRunning = false;

                    // end of system check operation
                }
            }
        }

        /// <summary>
        /// Runs on the system-check thread. Only StrictCheck sends the explicit start command. In
        /// both modes it then waits for the device's Action to return to 0, which it learns only
        /// from the monitor thread's status polling, so the check cannot finish while the status
        /// monitor is stopped. Waits are bounded by 300 s for StrictCheck and 60 s otherwise.
        /// </summary>
        private bool GetVPReport()
        {
            if (!this._pdaDevice.Opened)
            {
                this._systemCheckRunState = EnumSystemCheckState.Error;
                NotifyPdaError(-2, null);     //システムチェック中断通知の送信
                return false;
            }

            int res = 0;

            bool quick;
            int timeoutPeriod;

            // check mode
            if (this._systemCheck.Mode == EnumSystemCheckMode.StrictCheck)
            {
                quick = true;
                timeoutPeriod = 300 * 1000; // 最大５分
            }
            else
            {
                quick = false;
                timeoutPeriod = 60 * 1000;  // 最大１分
            }

            // suspend spectrum monitoring
            SuspendSpectrumMonitor();

            if (quick)
            {
                System.Threading.Thread.Sleep(1000);

                res = StartSystemCheck();

                if (res != 0)
                {
                    this._systemCheckRunState = EnumSystemCheckState.Error;
                    NotifyPdaError(-2, null);     //システムチェック中断通知の送信

                    // Every return after the suspend sets this request, so spectrum monitoring
                    // comes back once the device is idle.
                    this._needsResumeSpectrumMonitor = true;

                    return false;
                }
            }

            //　ステータスの監視
            // status monitoring
            System.Threading.Thread.Sleep(1000);
            
            // 経過時間の算出
            int beginTick = (Environment.TickCount & Int32.MaxValue);

            bool aborted = false;

            do
            {
                // Action is read from _pdaStatus as last refreshed by CheckStatus, and it is
                // checked before every 500 ms wait.
                if (this._pdaStatus.Action == (0))
                {
                    // 処理が完了した場合(完了通知は不要)
                    break;
                }

                // The wait on the cancel event also serves as the 500 ms poll delay, and the
                // AutoResetEvent is consumed here. A state already set to Error means
                // AbortSystemCheck raised the cancel, which sends -2; otherwise the application
                // cancelled, which sends -4.
                if (this._systemCheckCancelEvent.WaitOne(500))
                {
                    aborted = true;

                    if (this._systemCheckRunState == EnumSystemCheckState.Error)
                    {
                        // 中断と判断された場合
                        NotifyPdaError(-2, null);     //システムチェック中断通知の送信
                    }
                    else
                    {
                        // アプリによる中止命令であった場合
                        NotifyPdaError(-4, null);    //システムチェック取消通知の送信
                    }

                    break;
                }

                // 経過時間
                int nowTick = (Environment.TickCount & Int32.MaxValue);               
                int diffTick = (nowTick > beginTick) ? (nowTick - beginTick) : (Int32.MaxValue - beginTick + nowTick);

                //　タイムアウト検知
                if (diffTick > timeoutPeriod) 
                {
                    // The timeout counts from after the 1 s settling sleep. For example,
                    // StrictCheck ends here once more than 300,000 ms have passed.
                    this._systemCheckRunState = EnumSystemCheckState.Error;
                    aborted = true;
                    NotifyPdaError(-2, null);

                    break;
                }
            }
            while (true);

            if (aborted)
            {
                // Whether the stop came from an error is captured before the state is overwritten
                // with Stopping, because it decides the final state below.
                bool wasAborted = (this._systemCheckRunState == EnumSystemCheckState.Error);

                // いったん全体の状態を停止中状態にする
                this._systemCheckRunState = EnumSystemCheckState.Stopping;

                // The device is told to stop the check; if that command fails, there is no wait
                // and the state becomes Error.
                lock (_pdaDevice)
                {
                    res = _pdaCommand.StopSystemCheck();
                }

                if (res == 0)
                {
                    // 停止を待つ

                    // 停止しきるまでは時間がかかるようなので、1秒待ってから途中確認
                    System.Threading.Thread.Sleep(1000);

                    // Waits in 500 ms steps for Action 0. The timeout is measured from the same
                    // beginTick as the first loop, so if it has already passed, the state turns
                    // Error on the first pass and the loop leaves on the next.
                    while (true)
                    {
                        if (this._systemCheckRunState == EnumSystemCheckState.Error) break;
                        if (this._pdaStatus.Action == (0)) break;

                        // 経過時間
                        int nowTick = (Environment.TickCount & Int32.MaxValue);               
                        int diffTick = (nowTick > beginTick) ? (nowTick - beginTick) : (Int32.MaxValue - beginTick + nowTick);

                        //　タイムアウト検知
                        if (diffTick > timeoutPeriod)
                        {
                            this._systemCheckRunState = EnumSystemCheckState.Error;
                        }

                        System.Threading.Thread.Sleep(500);
                    }
                }
                else
                {
                    this._systemCheckRunState = EnumSystemCheckState.Error;
                }

                // 正常に停止した場合は初期状態、それ以外は中断状態に設定
                if (!wasAborted && this._systemCheckRunState == EnumSystemCheckState.Stopping)
                {
                    // Idle is kept only for a clean application cancel that stopped in time; an
                    // error cancel, a failed stop command or a timeout ends in Error, and the
                    // method returns false either way.
                    this._systemCheckRunState = EnumSystemCheckState.Idle;
                }
                else
                {
                    this._systemCheckRunState = EnumSystemCheckState.Error;
                }

                // in spectrum monitor
                this._needsResumeSpectrumMonitor = true;

                return false;
            }

            // 完了した場合
            if (res == 0)
            {
                // The device prepares the report first; after a 500 ms pause the lines are read
                // and parsed.
                lock (_pdaDevice)
                {
                    res = _pdaCommand.PrepareSystemCheckReport();
                }
            }

            string[] report;

            if (res == 0)
            {
                System.Threading.Thread.Sleep(500);

                // get report:)
                res = GetSystemCheckReport(out report);

                if (res == 0)
                {
                    // Parsing happens only when every line was read; on a failed read the lines
                    // are dropped and the method returns false.
                    CreateSystemCheckResult(report);
                }
            }

            this._needsResumeSpectrumMonitor = true;

            return (res == 0);
        }

        /// <summary>
        /// Sorts each report line by the category number that VPReport.ParseLine_PDA returns and
        /// keeps only the sections the requested report type asks for. Lamp, W lamp and cell items
        /// need WaveCheck, Consume and UnitCheck, logs need Log and wavelength data need Detail.
        /// Model, date, serial, ROM and flow-cell lines are always kept, and unknown categories are
        /// skipped.
        /// </summary>
        private void CreateSystemCheckResult(string[] report)
        {
            FlagSystemCheckReportType reportType = this._systemCheck.ReportType;
            SystemCheckResult result = new SystemCheckResult();
            result.Info.LinkAddress = @"-";

            List<SystemCheckResultItem> checkItems = new List<SystemCheckResultItem>();

            WavelengthCheckData d2CheckData = null;
            WavelengthCheckData whoCheckData = null;
            List<WavelengthCheckData> wavelengthCheckDataList = new List<WavelengthCheckData>();
            List<WavelengthCheckItem> d2Data = new List<WavelengthCheckItem>();
            List<WavelengthCheckItem> d2WGData = new List<WavelengthCheckItem >();
            List<WavelengthCheckItem> whoData = new List<WavelengthCheckItem>();
            List<WavelengthCheckItem> whoWGData = new List<WavelengthCheckItem>();

            List<SystemCheckResultLogItem> maintenanceLog = new List<SystemCheckResultLogItem>();
            List<SystemCheckResultLogItem> operationLog = new List<SystemCheckResultLogItem>();
            List<SystemCheckResultLogItem> errorLog     = new List<SystemCheckResultLogItem>();

            List<SystemCheckResultInfoItem> cellInfo = new List<SystemCheckResultInfoItem>();

            for (int index = 0; index < report.Length; index++)
            {
                VPReport.VPReportItem item;
                int category = VPReport.ParseLine_PDA(report[index], out item);

                switch (category)
                {
                    case 1:     // lamp item
                    {
                        if ((reportType & FlagSystemCheckReportType.WaveCheck) != FlagSystemCheckReportType.WaveCheck)
                        {
                            // continue moves on to the next report line, not only out of the
                            // switch.
                            continue;
                        }

                        SystemCheckResultItem result_item = new SystemCheckResultItem();

                        result_item.Key = item.Key;
                        result_item.Name = item.Name;
                        result_item.DateChecked = item.Date;
                        result_item.ResultValue = item.Value;
                        result_item.CriterionValue = item.Criterion;
                        result_item.Percentage = item.Percentage;
                        result_item.Result = item.Result;

                        checkItems.Add(result_item);
                    }
                    break;

                    case 2:     // W lamp item
                    {
                        if ((reportType & FlagSystemCheckReportType.Consume) != FlagSystemCheckReportType.Consume)
                        {
                            continue;
                        }

                        SystemCheckResultItem result_item = new SystemCheckResultItem();

                        result_item.Key = item.Key;
                        result_item.Name = item.Name;
                        result_item.DateChecked = item.Date;
                        result_item.ResultValue = item.Value;
                        result_item.CriterionValue = item.Criterion;
                        result_item.Percentage = item.Percentage;
                        result_item.Result = item.Result;

                        checkItems.Add(result_item);
                    }
                    break;

                    case 3:     // cell item
                    {
                        if ((reportType & FlagSystemCheckReportType.UnitCheck) != FlagSystemCheckReportType.UnitCheck)
                        {
                            continue;
                        }

                        SystemCheckResultItem result_item = new SystemCheckResultItem();

                        result_item.Key = item.Key;
                        result_item.Name = item.Name;
                        result_item.DateChecked = item.Date;
                        result_item.ResultValue = item.Value;
                        result_item.CriterionValue = item.Criterion;
                        result_item.Percentage = item.Percentage;
                        result_item.Result = item.Result;

                        checkItems.Add(result_item);
                    }
                    break;

                    case 4:     // model
                    {
                        result.Info.Model = item.Value;
                    }
                    break;

                    case 6:     // date
                    {
                        result.Info.DateChecked = item.Value;
                    }
                    break;

                    case 7:     // serial number
                    {
                        result.Info.SerialNumber = item.Value;
                    }
                    break;

                    case 8:     // rom version
                    {
                        result.Info.ROMVersion = item.Value;
                    }
                    break;

                    case 18:    // flow cell information
                    {
                        SystemCheckResultInfoItem result_item = new SystemCheckResultInfoItem();

                        result_item.Key = item.Key;
                        result_item.Name = item.Name;
                        result_item.Value = item.Value;

                        cellInfo.Add(result_item);
                    }
                    break;

                    case 9:     // maintenance log
                    {
                        if ((reportType & FlagSystemCheckReportType.Log) != FlagSystemCheckReportType.Log) continue;

                        SystemCheckResultLogItem log = new SystemCheckResultLogItem();
                        log.Date = item.Date;
                        log.Message = item.Value;

                        maintenanceLog.Add(log);
                    }
                    break;

                    case 10:    // operation log
                    {
                        if ((reportType & FlagSystemCheckReportType.Log) != FlagSystemCheckReportType.Log) continue;

                        SystemCheckResultLogItem log = new SystemCheckResultLogItem();
                        log.Date = item.Date;
                        log.Message = item.Value;

                        operationLog.Add(log);
                    }
                    break;

                    case 11:    // error log
                    {
                        if ((reportType & FlagSystemCheckReportType.Log) != FlagSystemCheckReportType.Log) continue;

                        SystemCheckResultLogItem log = new SystemCheckResultLogItem();
                        log.Date = item.Date;
                        log.Message = item.Value;

                        errorLog.Add(log);
                    }
                    break;

                    case 12:    // wavelength check
                    {
                        if ((reportType & FlagSystemCheckReportType.Detail) != FlagSystemCheckReportType.Detail) continue;

                        SystemCheckResultItem result_item = new SystemCheckResultItem();

                        result_item.Key = item.Key;
                        result_item.Name = item.Name;
                        result_item.DateChecked = item.Date;
                        result_item.Result = item.Result;

                        checkItems.Add(result_item);

                        // The wavelength-check header creates both data groups. D2 and Ho rows
                        // that arrive without it are collected but never attached to the result.
                        d2CheckData = new WavelengthCheckData();
                        d2CheckData.Title = Resources.VPReport.WaveCheck_DataTitle_D2;
                        d2CheckData.Unit = Resources.VPReport.WaveCheck_DataUnit;

                        whoCheckData = new WavelengthCheckData();
                        whoCheckData.Title = Resources.VPReport.WaveCheck_DataTitle_Ho;
                        whoCheckData.Unit = Resources.VPReport.WaveCheck_DataUnit_Abs;
                    }
                    break;

                    case 13:    // D2 wavelength check item
                    {
                        if ((reportType & FlagSystemCheckReportType.Detail) != FlagSystemCheckReportType.Detail) continue;

                        WavelengthCheckItem check_item = new WavelengthCheckItem();

                        check_item.Name = item.Name;
                        check_item.ResultValue = item.Value;

                        d2Data.Add(check_item);
                    }
                    break;

                    case 14:    // D2 wavelength check mini WG item
                    {
                        if ((reportType & FlagSystemCheckReportType.Detail) != FlagSystemCheckReportType.Detail) continue;

                        WavelengthCheckItem check_item = new WavelengthCheckItem();

                        check_item.Name = item.Name;
                        check_item.ResultValue = item.Value;

                        d2WGData.Add(check_item);
                    }
                    break;

                    case 15:    // Ho wavelength check item
                    {
                        if ((reportType & FlagSystemCheckReportType.Detail) != FlagSystemCheckReportType.Detail) continue;

                        WavelengthCheckItem check_item = new WavelengthCheckItem();

                        check_item.Name = item.Name;
                        check_item.ResultValue = item.Value;

                        whoData.Add(check_item);
                    }
                    break;

                    case 16:    // Ho wavelength check mini WG item
                    {
                        if ((reportType & FlagSystemCheckReportType.Detail) != FlagSystemCheckReportType.Detail) continue;

                        WavelengthCheckItem check_item = new WavelengthCheckItem();

                        check_item.Name = item.Name;
                        check_item.ResultValue = item.Value;

                        whoWGData.Add(check_item);
                    }
                    break;
                    
                    default:
                    {
                        continue;
                    }
                }
            }

            result.CheckItems = checkItems.ToArray();
            result.FlowCellInfo = cellInfo.ToArray();

            // A group is added only if its header was seen and it has at least one row.
            if (d2CheckData != null)
            {
                if (d2Data.Count > 0 || d2WGData.Count > 0)
                {
                    List<string> d2 = new List<string>();
                    List<string> d2wg = new List<string>(); 

                    foreach (WavelengthCheckItem row in d2Data)
                    {
                        d2.Add(row.ResultValue);
                    }

                    foreach (WavelengthCheckItem row in d2WGData)
                    {
                        d2wg.Add(row.ResultValue);
                    }

                    // Graph bars are computed separately for the main and WG rows, then the WG
                    // rows are appended after the main rows. For example, 3 D2 rows and 2 WG rows
                    // give 5 items with the main rows first.
                    List<string> d2_graph = VPReport.GetGraphBar(d2);
                    List<string> d2wg_graph = VPReport.GetGraphBar(d2wg);

                    for (int index = 0; index < d2Data.Count; index++)
                    {
                        d2Data[index].Graph = d2_graph[index];
                    }

                    for (int index = 0; index < d2WGData.Count; index++)
                    {
                        d2WGData[index].Graph = d2wg_graph[index];
                    }

                    d2Data.AddRange(d2WGData);
                    
                    d2CheckData.WavelengthCheckItems = d2Data.ToArray();
                    wavelengthCheckDataList.Add(d2CheckData);
                }
            }

            if (whoCheckData != null)
            {
                if (whoData.Count > 0 || whoWGData.Count > 0)
                {
                    List<string> who = new List<string>();
                    List<string> wawg = new List<string>();

                    foreach (WavelengthCheckItem row in whoData)
                    {
                        who.Add(row.ResultValue);
                    }

                    foreach (WavelengthCheckItem row in whoWGData)
                    {
                        wawg.Add(row.ResultValue);
                    }

                    List<string> who_graph = VPReport.GetGraphBar(who);
                    List<string> wawg_graph = VPReport.GetGraphBar(wawg);

                    for (int index = 0; index < whoData.Count; index++)
                    {
                        whoData[index].Graph = who_graph[index];
                    }

                    for (int index = 0; index < whoWGData.Count; index++)
                    {
                        whoWGData[index].Graph = wawg_graph[index];
                    }

                    whoData.AddRange(whoWGData);

                    whoCheckData.WavelengthCheckItems = whoData.ToArray();
                    wavelengthCheckDataList.Add(whoCheckData);
                }
            }

            result.WavelengthCheckDataList = wavelengthCheckDataList.ToArray();

            // Empty logs are left unassigned rather than set to empty arrays.
            if (maintenanceLog.Count > 0)
            {
                result.MaintenanceLog = maintenanceLog.ToArray();
            }

            if (operationLog.Count > 0)
            {
                result.OperationLog = operationLog.ToArray();
            }

            if (errorLog.Count > 0)
            {
                result.ErrorLog = errorLog.ToArray();
            }

            // UnitIDは常に空白。
            result.Info.UnitID = "";

            // Assigned last, after every field has been filled.
            _systemCheck.Result = result;
        }

        //　以下のシステムチェック処理にて、処理中断したい場合は、呼び出すこと。
        private void AbortSystemCheck()
        {
            // Error is set before the cancel signal, so GetVPReport, on seeing the cancel, sends
            // -2 rather than -4 and ends in Error.
            this._systemCheckRunState = EnumSystemCheckState.Error;
            this._systemCheckCancelEvent.Set();
        }

        /// <summary>
        /// Called from Connect; it clears an Error left from an earlier session.
        /// </summary>
        private void InitializeSystemCheck()
        {
            this._systemCheckRunState = EnumSystemCheckState.Idle;
        }

        /// <summary>
        /// Only raises the cancel; Disconnect does not wait for the system-check thread to finish.
        /// </summary>
        private void TerminateSystemCheck()
        {
            // システムチェック処理中に切断された場合は中断する
            if (IsSystemCheckRunning)
            {
                AbortSystemCheck();
            }
        }

        /// <summary>
        /// The summary passes unless VPReport.IsFailResult flags a check item. With no result at
        /// all, it still reports a pass with an empty result list and an empty date. The summary
        /// result and date are copied into the last-result fields that CbmSystemCheck exposes.
        /// </summary>
        private void CreateSystemCheckReport()
        {
            SystemCheckReportData report = new SystemCheckReportData();

            List<SystemCheckResult> entryRes = new List<SystemCheckResult>();

            bool passed = true; // all items should be pass
            string dateChecked = String.Empty;

            SystemCheckResult result = this._systemCheck.Result;
            if (result != null)
            {
                if (!String.IsNullOrEmpty(result.Info.DateChecked))
                {
                    dateChecked = result.Info.DateChecked;
                }

                foreach (SystemCheckResultItem item in result.CheckItems)
                {
                    if (VPReport.IsFailResult(item.Result))
                    {
                        passed = false;
                    }
                }

                entryRes.Add(result);
            }

            // _pdaServerInfo comes from GetServerInfo during Connect.
            report.CheckSummary.SystemName = _pdaServerInfo.ServerName;
            report.CheckSummary.DateChecked = dateChecked;
            report.CheckSummary.Result = (passed) ? SystemCheckSummary.RESULT_PASS : SystemCheckSummary.RESULT_FAIL;

            report.CheckResults = entryRes.ToArray();

            this._systemCheck.Report = report;
            this._systemCheckLastResult = report.CheckSummary.Result;
            this._systemCheckLastDateChecked = report.CheckSummary.DateChecked;
        }

        #endregion

        #region Monitoring Checker

        /// <summary>
        /// Runs on the monitor thread on each pass. The operating-time read's result is ignored,
        /// and the lamp time is copied only when the status read succeeds. On success it fetches
        /// device errors when needed, advances the run state machine from the StartStopFlag bits
        /// and finally raises MonitorDataReceived, still on the monitor thread.
        /// </summary>
        private void CheckStatus()
        {
            if (_pdaDevice.Opened)
            {
                int res = 0;

                uint operaingTime;

                lock (_pdaDevice)
                {
                    // 時間積算情報を取得
                    _pdaCommand.GetOperatingTime(1, out operaingTime);

                    // ステータスを更新
                    res = _pdaCommand.UpdateStatus(ref _pdaStatus);
                }

                if (res == 0)
                {
                    _pdaMonitorData.D2LampOperatingTime = (int)operaingTime;

                    // エラーがあり、ｴﾗｰｷｭｰが空であるならエラー
                    if (_pdaStatus.ErrorFlag != 0 && _errorQueue.Count == 0)
                    {
                        // New device errors are fetched only after the local queue has been
                        // emptied by ClearError.
                        PdaErrorInfo[] errors = GetError();
    
                        if (errors != null)
                        {
                            // ｴﾗｰのcautionクラスが含まれてたらErrorクリア
                            if (_pdaStatus.ErrorFlag == 1)
                            {
                                // ErrorFlag value 1 triggers ClearError, which also trims the
                                // local queue before the new errors are added.
                                ClearError();
                            }

                            // ｴﾗｰのListアップ
                            lock (_errorQueue)
                            {
                                // Only level 2 and above are queued locally, but every fetched
                                // error, whatever its level, goes to NotifyPdaErrors with code 11.
                                foreach (PdaErrorInfo error in errors)
                                {
                                    //cautionクラスは除外
                                    if ((int)error.ErrLevel >= 2)
                                    {

                                        //ｴﾗｰｷｭｰに登録
                                        _errorQueue.Enqueue(error);
                                    }
                                }
                            }

                            NotifyPdaErrors(11, errors);
                        }
                    }

                    if (_initializedForRun)
                    {
                        // Aqusitionスタート確認
                        if ((_pdaStatus.StartStopFlag & 1) != 0)
                        {
                            if (!_analysisCompleted)
                            {
                                if (!_analysisStarted)
                                {
                                    // The first start bit of a run starts the trace at the
                                    // method's sampling rate. It also cycles the monitor buffer
                                    // through end and start, so monitor data flows again.
                                    _analysisStarted = true;
                                    _analysisStopped = false;
                                    this._dataBuffer.StartTrace((int)this._pdaMethod.SamplingRate);

                                    // 完了状態のため、UpdateMonitorDataBufferを抜けている可能性がある。
                                    // その為、完了フラグを建ててから、データが流れるまでに
                                    // 未完了に設定しなければならない。

                                    this._monitorDataBuffer.SetEnd();
                                    this._monitorDataBuffer.SetStart();
                                }
                            }
                            else
                            {
                                // 完了後にスタート通知を受け取った時

                                if (!_analysisStarted)
                                {
                                    // ﾗﾝ状態に入った事がない
                                    // ﾕｰｻﾞによって中断されていた時
                                    // status monitorが停止していて、aquisitionの終了直後に
                                    // ﾕｰｻﾞにより、status monitorを再開させた事によって、
                                    // 状態が遷移せずに、完了後にｽﾀｰﾄ通知を受けとってしまう

                                    _analysisStarted = true;
                                    // A start bit after completion, with no start seen before, is
                                    // answered with StopAnalysis; setting _analysisStarted keeps
                                    // this branch from running again.
                                    _analysisStopped = false;

                                    // 完了している状態なので、
                                    // 停止命令を出して、ハードの状態を戻す
                                    StopAnalysis();
                                }
                            }
                        }

                        // Aqusitionストップ確認
                        if ((_pdaStatus.StartStopFlag & 2) != 0)
                        {
                            // Bit value 2 only marks the run stopped. AcquireBufferData sets
                            // completed once no records remain, so trailing data is still read.
                            if (_analysisStarted)
                            {
                                _analysisStopped = true;

                                // AcquireBufferDataで完了を確認するため、ここでは、
                                // 完了フラグに触らないようにする
                            }
                        }

                        //　中断検知
                        if (this._analysisAborted)
                        {
                            // 中断要求を解除
                            this._analysisAborted = false;

                            // After a start, an abort only marks the run stopped. Before any
                            // start, both flags are set and the trace is started, so
                            // AcquireBufferData can finish the run; for example, an abort before
                            // the device reports a start still reaches _analysisCompleted on a
                            // pass with no records.
                            if (_analysisStarted)
                            {
                                // 測定中である
                                // 停止フラグを上げて、AcquireBufferDataで終了を確認

                                _analysisStopped = true;
                            }
                            else
                            {
                                // 未測定である
                                // このままでは、データ取得、完了検知が実施出来ない
                                // そこで、測定状態のフラグにして、AcquireBufferDataで、正規の動作とさせる。

                                _analysisStarted = true;
                                _analysisStopped = true;

                                this._dataBuffer.StartTrace((int)this._pdaMethod.SamplingRate);
                            } 
                        }

                    }
                    
                    // notify
                    if (MonitorDataReceived != null)
                    {
                        // Raised on the monitor thread after every successful status read, so
                        // handler time adds to the pass time.
                        MonitorDataReceived();
                    }
                }
            }
        }

        /// <summary>
        /// An empty model name is taken to mean no cell memory is loaded. The memory is reloaded
        /// when the status shows a cell and cleared when it shows none. A failed reload leaves the
        /// name empty, so the next pass tries again.
        /// </summary>
        private void CheckCellInfo()
        {
            if (_pdaDevice.Opened)
            {
                if (String.IsNullOrEmpty(_pdaCellMemory.ModelName))
                {
                    // cell is not installed
                    if (IsCellConnected)
                    {
                        UpdateCellInfo();
                    }
                }
                else
                {
                    // cell is installed
                    if (!IsCellConnected)
                    {
                        _pdaCellMemory.Clear();
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Reads back a pending method only while IsMethodBusy is false (Action is not 3). On
        /// success, the data buffer's slit width follows the new method and MethodDataReceived is
        /// raised on the monitor thread. A failed read keeps the pending flag for the next pass.
        /// </summary>
        private void CheckMethod()
        {
            if (!_pdaDevice.Opened) return;

            bool methodUpdated = false; // for notifying

            // read if update is needed and not busy
            if (_needsUpdateMethod && ! IsMethodBusy)
            {
                int res = UploadMethod();
                if (res == 0)
                {
                    // アップロードした時点でSlitWidthを更新
                    this._dataBuffer.SlitWidth = this._pdaMethod.SlitWidth;

                    methodUpdated = true;
                }
            }

            // notify
            if (methodUpdated && MethodDataReceived != null)
            {
                MethodDataReceived();
            }
        }

        private bool IsMethodBusy
        {
            get
            {
                if (_pdaStatus.Action == (3))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// A resume needs an open device, a request, no sequence and no run, ExecCommand 0 and
        /// Action 0 in the latest status, and no pending method. The request is cleared only if the
        /// monitor ends up Running, so a Stoped monitor keeps it set.
        /// </summary>
        private void CheckSpectrumMonitor()
        {
            // シーケンスを使わずに、initializedForRunを呼ばないで、メソッドにて
            // ﾊﾟﾗﾒｰﾀーの入出力をする際にもStatusMonitorを作動させて、監視する必要があるため
            // sequenceRunningを条件に加えました。

            if ( this._pdaDevice.Opened && 
                    this._needsResumeSpectrumMonitor && 
                    !this._sequenceRunning && 
                    !this._initializedForRun &&
                    this._pdaStatus.ExecCommand == 0 &&
                    this._pdaStatus.Action == 0 &&
                    !this._needsUpdateMethod)
            {
                // recover spectrum monitoring
                ResumeSpectrumMonitor();

                if (this._spectrumMonitor.State == EnumSpectrumMonitorStates.Running)
                {
                    // スペクトルﾓﾆﾀ再開処理を実行していた場合で、かつ
                    // 再開に成功した場合は、スペクトルﾓﾆﾀ再開要求中をﾌﾗｸﾞをｸﾘｱ
                    this._needsResumeSpectrumMonitor = false;
                }
            }
        }

        #endregion

        #region Spectrum Data Buffering

        /// <summary>
        /// Acts only from Stoped: it downloads the current or pending method with StopTime -1 and
        /// starts the analysis, so spectra flow continuously.
        /// </summary>
        private void StartSpectrumMonitor()
        {
            // 一応排他条件に組み込んでおく
            lock (_spectrumMonitor)
            {
                if (this._spectrumMonitor.State == EnumSpectrumMonitorStates.Stoped)
                {
                    // method download
                    PdaMethod_BELRARO method = GetLastMethod();
                    method.StopTime = -1;
                    DownloadMethod(method);

                    // analysis start
                    StartDataBuffering();

                    this._spectrumMonitor.State = EnumSpectrumMonitorStates.Running;
                }
            }
        }

        /// <summary>
        /// Stops acquisition only when Running but always ends in Stoped, so later resume requests
        /// have no effect until StartSpectrumMonitor runs again.
        /// </summary>
        private void StopSpectrumMonitor()
        {
            lock (_spectrumMonitor)
            {
                if (_spectrumMonitor.State == EnumSpectrumMonitorStates.Running)
                {
                    StopDataBuffering();
                }

                this._spectrumMonitor.State = EnumSpectrumMonitorStates.Stoped;
            }
        }

        /// <summary>
        /// Only a Running monitor is stopped and marked Suspended; calling this while Stoped or
        /// already Suspended changes nothing.
        /// </summary>
        private void SuspendSpectrumMonitor()
        {
            lock (_spectrumMonitor)
            {
                if (_spectrumMonitor.State == EnumSpectrumMonitorStates.Running)
                {
                    StopDataBuffering();
                    
                    this._spectrumMonitor.State = EnumSpectrumMonitorStates.Suspended;
                }
            }
        }

        /// <summary>
        /// Acts only from Suspended, and uses GetLastMethod, so a lamp or method change made while
        /// suspended is what gets downloaded.
        /// </summary>
        private void ResumeSpectrumMonitor()
        {
            lock (_spectrumMonitor)
            {
                if (_spectrumMonitor.State == EnumSpectrumMonitorStates.Suspended)
                {
                    // メソッド変更・ランプ変更を実行されている可能性があるので
                    // GetLastMethodを使用して、現在のメソッドの状態を取得

                    // method download
                    PdaMethod_BELRARO method = GetLastMethod();
                    // The run stop time is not used here; both start and resume download -1.
                    method.StopTime = -1;
                    DownloadMethod(method);

                    // analysis start
                    StartDataBuffering();

                    this._spectrumMonitor.State = EnumSpectrumMonitorStates.Running;
                }
            }
        }

        /// <summary>
        /// The _acqData lock keeps a start from interleaving with AcquireBufferData's read loop on
        /// the monitor thread.
        /// </summary>
        private void StartDataBuffering()
        {
            int res = 0;

            lock (_acqData)
            {
                // start aquisition
                res = StartAnalysis();
                if (res == 0)
                {
                    this._acquisitionRunning = true;
                }
            }
        }

        private void StopDataBuffering()
        {
            lock (_acqData)
            {
                // stop aquisition
                StopAnalysis();
            }
        }

        /// <summary>
        /// Takes the pending record count from the last status and reads it in chunks of at most 5;
        /// for example, 12 pending records are read as 5, 5 and 2. A chunk that fails or returns a
        /// different count ends the pass, and the rest waits for the next pass. Records are stored
        /// only during acquisition or a started run.
        /// </summary>
        private void AcquireBufferData()
        {
            int absDataNum;
            int dataNum;
            int elementNum;

            lock (_acqData)
            {
                absDataNum = this._pdaStatus.AbsDataNum;

                // 取得が不要である場合は、完了チェックのみ行ない、取得処理をスキップさせる
                if (absDataNum == 0)
                {
                    // With nothing pending, a run that has stopped but not completed is finished
                    // here: the trace is stopped, the run is marked completed and a
                    // spectrum-monitor resume is requested.
                    if (this._initializedForRun)
                    {
                        if (!_analysisCompleted && _analysisStopped)
                        {
                            // 停止後に残データが無ければ完了とする
                            _dataBuffer.StopTrace();
                            _analysisCompleted = true;

                            // spectrum monitorも再開するように要求を出しておく
                            this._needsResumeSpectrumMonitor = true;
                        }
                    }
                    return;
                }

                // 一度に最大5レコードだけ取得
                while (absDataNum > 0)
                {
                    // absDataNumは残数で、前回一度に取得できた値以上の値が入ってくることも
                    // あるので最大値の5に制限
                    int redDataNum = absDataNum;
                    if (redDataNum > 5) redDataNum = 5;

                    dataNum = 0;
                    lock (_pdaDevice)
                    {
                        elementNum = _pdaCommand.GetSpectrum(redDataNum, _pdaBuffer);
                    }
                    if (elementNum == 0)
                    {
                        dataNum = _pdaBuffer.DataNum;
                    }

                    // The loop ends on an error code, an empty read or a count that differs from
                    // the request.
                    if (elementNum != 0 || dataNum <= 0 || dataNum != redDataNum)
                    {
                        // 取得に失敗した場合はバッファリングを中断する
                        break;
                    }

                    if (this._acquisitionRunning || this._analysisStarted)
                    {
                        // aquisition中のみバッファに格納
                        _dataBuffer.SetData(_pdaBuffer);
                    }

                    absDataNum -= redDataNum;
                }
            }
        }

        /// <summary>
        /// A pending read-back always forces a download. Otherwise it compares the listed settings
        /// and four analog channels against a clone of the current method. StopTime is not
        /// compared, so outside a run a change of stop time alone downloads nothing.
        /// </summary>
        private bool NeedsDownloadMethod(PdaMethod_BELRARO method)
        {
            if (_needsUpdateMethod) return true;

            PdaMethod_BELRARO current = GetMethod();

            if (current.MeasureMode != method.MeasureMode) return true;
            if (current.SlitWidth != method.SlitWidth) return true;
            if (current.CellTemp != method.CellTemp) return true;
            if (current.LampSwitch != method.LampSwitch) return true;
            if (current.Response != method.Response) return true;
            if (current.SamplingRate != method.SamplingRate) return true;
            if (current.AnalogRefSw != method.AnalogRefSw) return true;
            if (current.AnalogRefWave != method.AnalogRefWave) return true;
            if (current.AnalogRefBand != method.AnalogRefBand) return true;
            if (current.DigitalPolarity != method.DigitalPolarity) return true;
            if (current.StraySw != method.StraySw) return true;
            if (current.PCWaveStart != method.PCWaveStart) return true;
            if (current.PCWaveEnd != method.PCWaveEnd) return true;
            if (current.StatusLog != method.StatusLog) return true;

            for (int i = 0; i < 4; i++)
            {
                if (current.AnalogMode[i] != method.AnalogMode[i]) return true;
                if (current.AnalogPolarity[i] != method.AnalogPolarity[i]) return true;
                if (current.AnalogRange[i] != method.AnalogRange[i]) return true;
                if (current.AnalogWaveCenter[i] != method.AnalogWaveCenter[i]) return true;
                if (current.AnalogBand[i] != method.AnalogBand[i]) return true;
                if (current.AnalogWaveStart[i] != method.AnalogWaveStart[i]) return true;
                if (current.AnalogWaveEnd[i] != method.AnalogWaveEnd[i]) return true;
                if (current.AnalogMaxPlotBand[i] != method.AnalogMaxPlotBand[i]) return true;
            }

            return false;
        }

        /// <summary>
        /// Acts only during a run: it sends the current or pending method with the new stop time
        /// and needsUpdate false, so _pdaMethod takes the sent values at once and any pending
        /// read-back is dropped.
        /// </summary>
        private void OnStopTimeChanged()
        {
            if (_initializedForRun)
            {
                PdaMethod_BELRARO method = GetLastMethod();
                method.StopTime = _stopTime;

                DownloadMethod(method, false);
            }
        }

        #endregion

        #region Error notification

        /// <summary>
        /// Drains the whole queue under the lock and raises events outside it, so producers never
        /// wait on handlers. Several Set calls before a wake-up are covered by one drain. Handler
        /// exceptions are swallowed, and the loop goes on to the next code.
        /// </summary>
        private void CommErrorThreadProc()
        {
            while (true)
            {
                try
                {
                    _commErrorThreadEvent.WaitOne();
                }
                catch (Exception)
                {
                    break;
                }

                List<int> errs = new List<int>();

                lock (_commErrorQueue)
                {
                    while (_commErrorQueue.Count > 0)
                    {
                        errs.Add(_commErrorQueue.Dequeue());
                    }
                }

                foreach (int err in errs)
                {
                    if (CommErrorEvent != null)
                    {
                        try
                        {
                            CommErrorEvent(err);
                        }
                        catch (Exception)
                        {
                            // do nothing
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The code is enqueued before the Set, so the woken thread always finds it.
        /// </summary>
        private void NotifyCommError(int code)
        {
            // add to error queue
            lock (_commErrorQueue)
            {
                _commErrorQueue.Enqueue(code);
            }

            // notify error
            _commErrorThreadEvent.Set();
        }

        /// <summary>
        /// Runs on the thread that raises the device event. It disconnects fully, stopping the
        /// monitors and closing the device, before queuing the code for subscribers.
        /// </summary>
        private void OnDeviceCommError(int code)
        {
            // disconnect
            Disconnect();

            // notify error
            NotifyCommError(code);
        }

        /// <summary>
        /// Follows the same drain-then-raise pattern as CommErrorThreadProc, passing each item's
        /// code and error info.
        /// </summary>
        private void ErrorThreadProc()
        {
            while (true)
            {
                try
                {
                    _pdaErrorThreadEvent.WaitOne();
                }
                catch (Exception)
                {
                    break;
                }

                List<PdaErrorQueueItem> errs = new List<PdaErrorQueueItem>();

                lock (_pdaErrorQueue)
                {
                    while (_pdaErrorQueue.Count > 0)
                    {
                        errs.Add(_pdaErrorQueue.Dequeue());
                    }
                }

                foreach (PdaErrorQueueItem item in errs)
                {
                    //イベントハンドラが存在していた場合
                    if (ErrorEvent != null)
                    {
                        try
                        {
                            ErrorEvent(item.Code, item.Err);
                        }
                        catch (Exception)
                        {
                            // do nothing
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An error code that arrives during a system check aborts the check before the
        /// notification is queued; CbmError.IsError decides which codes count.
        /// </summary>
        private void NotifyPdaError(int code, PdaErrorInfo pdaError)
        {
            // システムチェック中のエラーであれば、システムチェックを中断させる
            if (CbmError.IsError(code) && IsSystemCheckRunning)
            {
                AbortSystemCheck();
            }

            PdaErrorQueueItem errItem = new PdaErrorQueueItem();

            errItem.Code = code;
            errItem.Err = pdaError;
            
            // add to error queue
            lock (_pdaErrorQueue)
            {
                _pdaErrorQueue.Enqueue(errItem);
            }

            // notify error
            _pdaErrorThreadEvent.Set();
        }

        /// <summary>
        /// Queues one item per error, all with the same code, then wakes the thread once; an empty
        /// array still signals the thread, which then finds nothing.
        /// </summary>
        private void NotifyPdaErrors(int code, PdaErrorInfo[] errors)
        {
            // システムチェック中のエラーであれば、システムチェックを中断させる
            if (CbmError.IsError(code) && IsSystemCheckRunning)
            {
                AbortSystemCheck();
            }

            foreach (PdaErrorInfo error in errors)
            {
                PdaErrorQueueItem errItem = new PdaErrorQueueItem();
                errItem.Code = code;
                errItem.Err = error;

                // add to error queue
                lock (_pdaErrorQueue)
                {
                    _pdaErrorQueue.Enqueue(errItem);
                }
            }

            // notify error
            _pdaErrorThreadEvent.Set();
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Returns null both for a failed read and when the device reports no errors, so callers
        /// cannot tell the two apart.
        /// </summary>
        private PdaErrorInfo[] GetError()
        {
            int res = 0;
            PdaErrorInfo[] errors;
            lock (_pdaDevice)
            {
                // エラーをアップロード
                res = _pdaCommand.GetError(out errors);
            }

            if (res != 0)
            {
                // 取得失敗
                return null;
            }

            // エラー無し
            if (errors == null || errors.Length == 0)
            {
                return null;
            }

            return errors;
        }

        /// <summary>
        /// Prefers the method sent but not yet read back, so chained edits such as a lamp change
        /// followed by a stop time build on each other. Both paths return a clone, which callers
        /// may change freely.
        /// </summary>
        private PdaMethod_BELRARO GetLastMethod()
        {
            if (this._needsUpdateMethod && this._lastMethod != null)
            {
                return (PdaMethod_BELRARO)this._lastMethod.Clone();
            }

            return (PdaMethod_BELRARO)this._pdaMethod.Clone();
        }

        /// <summary>
        /// The default code 11 is the same code CheckStatus passes for device errors.
        /// </summary>
        private class PdaErrorQueueItem
        {
            public PdaErrorQueueItem()
            {
                this._code = 11;
                this._err = null;
            }

            //エラーコード
            public int Code
            {
                get
                {
                    return this._code;
                }
                set
                {
                    this._code = value;
                }
            }
            private int _code;

            //何が原因でエラーとなったか
            public PdaErrorInfo Err
            {
                get
                {
                    return this._err;
                }
                set
                {
                    this._err = value;
                }
            }
            private PdaErrorInfo _err;
        }

        /// <summary>
        /// Start moves Stoped to Running, Suspend moves Running to Suspended, Resume moves
        /// Suspended back to Running, and Stop returns any state to Stoped.
        /// </summary>
        private enum EnumSpectrumMonitorStates
        {
            Stoped = 0,
            Running = 1,
            Suspended = 2
        }

        /// <summary>
        /// Its instance also serves as the lock object around the state transitions.
        /// </summary>
        private class SpectrumMonitor
        {
            public SpectrumMonitor()
            {
            }

            public EnumSpectrumMonitorStates State
            {
                get
                {
                    return _state;
                }
                set
                {
                    _state = value;
                }
            }
            private PdaConnection.EnumSpectrumMonitorStates _state;
        }

        #endregion

        #region interface implementation

        #region ICbmSystemCheck

        /// <summary>
        /// Presents the parent's system-check state through the interface. Settings and results are
        /// stored here, while State, LastResult and the commands are forwarded to the parent.
        /// </summary>
        private class CbmSystemCheck : ICbmSystemCheck
        {
            private PdaConnection _parent;

            public CbmSystemCheck(PdaConnection parent)
            {
                _parent = parent;

                // These defaults hold until DoSystemCheck sets the mode and report type.
                Mode = EnumSystemCheckMode.Check;
                ReportType = FlagSystemCheckReportType.WaveCheck;
                Result = null;
                CheckComponents = null;
                CurrentIndex = 0;
                CurrentStartTime = 0;
            }

            public EnumSystemCheckMode Mode { get; set; }
            public FlagSystemCheckReportType ReportType { get; set; }
            public SystemCheckReportData Report { get; set; }
            public SystemCheckResult Result { get; set; }
            public SystemCheckComponent[] CheckComponents { get; set; }                        
            public int CurrentIndex { get; set; }
            public int CurrentStartTime { get; set; }

            public EnumSystemCheckState State
            {
                get
                {
                    return _parent.SystemCheckRunState;
                }
            }

            public string LastResult
            {
                get
                {
                    return _parent.SystemCheckLastResult;
                }
            }

            public string LastDateChecked
            {
                get
                {
                    return _parent.SystemCheckLastDateChecked;
                }
            }

            #region ICbmSystemCheck Members

            public bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType)
            {
                return _parent.DoSystemCheck(mode, reportType);
            }

            public void CancelSystemCheck()
            {
                _parent.CancelSystemCheck();
            }

            public SystemCheckReportData GetResult()
            {
                return _parent.GetSystemCheckReport();
            }

            public SystemCheckTimeTable GetTimeTable()
            {
                return _parent.GetSystemCheckTimeTable();
            }

            public SystemCheckProgress GetProgress()
            {
                return _parent.GetSystemCheckProgress();
            }

            #endregion
        }

        #region ICbmSystemCheck Members

        /// <summary>
        /// Reports Idle whenever the connection is down, whatever state is stored.
        /// </summary>
        internal EnumSystemCheckState SystemCheckRunState
        {
            get
            {
                if (!Connected) return EnumSystemCheckState.Idle;

                return _systemCheckRunState;
            }
        }

        internal string SystemCheckLastResult
        {
            get
            {
                return _systemCheckLastResult;
            }
        }

        internal string SystemCheckLastDateChecked
        {
            get
            {
                return _systemCheckLastDateChecked;
            }
        }

        /// <summary>
        /// Like GetSystemCheckResult, this is available only in the Idle state.
        /// </summary>
        internal SystemCheckReportData GetSystemCheckReport()
        {
            if (_systemCheckRunState != EnumSystemCheckState.Idle) return null;

            return _systemCheck.Report;
        }

        /// <summary>
        /// While a check runs, builds a time table from the components set by DoSystemCheck and
        /// returns a clone of it; otherwise returns null.
        /// </summary>
        internal SystemCheckTimeTable GetSystemCheckTimeTable()
        {
            if (IsSystemCheckRunning)
            {
                return (SystemCheckTimeTable)new SystemCheckTimeTable()
                {
                    Components = this._systemCheck.CheckComponents
                }.Clone();
            }
            else
            {
                return null;
            }
        }

        #endregion

        #endregion ICbmSystemCheck

        #region PdaSystemCheckParameter

        /// <summary>
        /// DownloadChkPar sends these values to the device only during Connect, so changes made
        /// after connecting take effect at the next Connect.
        /// </summary>
        private class PdaSystemCheckParameter : IPdaSystemCheckParameter
        {
            public PdaSystemCheckParameter()
            {
            }

            #region IPdaSystemCheckParameter Members

            public int D2LampChangeInterval
            {
                get
                {
                    return _d2LampChangeInterval;
                }
                set
                {
                    _d2LampChangeInterval = value;
                }
            }
            private int _d2LampChangeInterval;

            public int WLampChangeInterval
            {
                get
                {
                    return _wLampChangeInterval;
                }
                set
                {
                    _wLampChangeInterval = value;
                }
            }
            private int _wLampChangeInterval;

            public int MinimumD2LampEnergy
            {
                get
                {
                    return _minimumD2LampEnergy;
                }
                set
                {
                    _minimumD2LampEnergy = value;
                }
            }
            private int _minimumD2LampEnergy;

            public int MinimumWLampEnergy
            {
                get
                {
                    return _minimumWLampEnergy;
                }
                set
                {
                    _minimumWLampEnergy = value;
                }
            }
            private int _minimumWLampEnergy;

            #endregion
        }
        #endregion

        #endregion
    }
}
