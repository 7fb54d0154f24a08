/*
 * Controls one PDA detector over a device link. Connect opens it, reads device info and the
 * current method, then starts a monitor thread that on every cycle polls status, uploads a pending
 * method, drains spectra into the data buffers and resumes the spectrum monitor when asked.
 * Setting changes download a method and raise the flags _needsUpdateMethod, _needsActionReady and
 * _needsResumeSpectrumMonitor, which the monitor thread later clears. A run goes InitializeForRun,
 * Standby, StartRun, is finished by status edges plus an empty device buffer, and is handed back
 * to the monitor by AcquisitionIsComplete. System checks and error events run on three more
 * background threads, and every _pdaCommand call is made while holding a lock on _pdaDevice.
 */
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.CbmNet.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Timers;

namespace Calvetix.LCDriver.LC2030.CbmNet
{
#pragma warning disable 1591
    /// <summary>
    /// The public members are the driver surface. The nested types and private members below hold
    /// the device state that the monitor thread and the system-check thread share with callers.
    /// </summary>
    public class PdaConnection_LC2030 :
        IPdaConnection_BELRARO,    //PDA 演算可添え字インターフェース
        IDisposable
    {
        #region 定数
        /// <summary>
        /// プレビュー用停止時間 [msec]
        /// </summary>
        private const int PREVIEW_STOPTIME = 3600000; // 60 min
        #endregion

        /// <summary>
        /// Raised only from CommErrorThreadProc, never on the thread that noticed the communication
        /// error, so a handler cannot stall the device callback.
        /// </summary>
        public event PdaCommErrorEventHandler CommErrorEvent;
        /// <summary>
        /// Raised only from ErrorThreadProc, once per queued item, with either a device error code
        /// plus info or one of the local CODE_* notifications with null info.
        /// </summary>
        public event PdaErrorEventHandler ErrorEvent;
        /// <summary>
        /// Raised on the monitor thread after each successful status read in CheckStatus, about
        /// every 500 ms while connected.
        /// </summary>
        public event MonitorDataReceivedEventHandler MonitorDataReceived;
        /// <summary>
        /// Raised on the monitor thread only after CheckMethod has uploaded a pending method, so
        /// the Method property already holds the new values when handlers run.
        /// </summary>
        public event MethodDataReceivedEventHandler MethodDataReceived;
        /// <summary>
        /// Becomes true only after every step of Connect returns 0. Disconnect sets it false, and
        /// so does a device communication error, through OnDeviceCommError.
        /// </summary>
        public bool Connected
        {
            get
            {
                return _connected;
            }
        }
        /// <summary>
        /// Busy means a system check or a started run is in progress. A disconnected instance is
        /// never reported busy, even if a flag was left set.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                if (!Connected)
                    return false;
                if (IsSystemCheckRunning)
                    return true;
                if (IsRunning)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// Needs a connection, no error or caution and no busy state, and an action code of standby
        /// (0) or analyze (2). An action of 3, analysis suspended, gives false.
        /// </summary>
        public bool IsReady
        {
            get
            {
                if (!Connected)
                    return false;
                if (IsError)
                    return false;
                if (IsBusy)
                    return false;
                // Analyze still counts as ready here because IsBusy has already ruled out a
                // started run. Only action analyze together with _initializedForRun and
                // _analysisStarted makes IsRunning true.
                if (_pdaStatus.Action == ACTION_STANDBY ||
                    _pdaStatus.Action == ACTION_ANALYZE)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// Any nonzero error flag or any caution bit counts as an error. A caution value with only
        /// the cell-disconnected bit (2) set also makes this true.
        /// </summary>
        public bool IsError
        {
            get
            {
                if (!Connected)
                    return false;
                if (_pdaStatus.ErrorFlag != 0)
                    return true;
                if (_pdaStatus.Caution != 0)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// All three conditions must hold. _analysisStarted is set by CheckStatus when it sees the
        /// start bit after InitializeForRun, so between StartRun and the next status poll this is
        /// still false.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                if (!Connected)
                    return false;
                if (_pdaStatus.Action == ACTION_ANALYZE &&
                    _initializedForRun && _analysisStarted)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// True while a downloaded method has not yet been confirmed by an upload, or after a
        /// suspend until status shows standby. CheckMethod and CheckStatus on the monitor thread
        /// clear these flags.
        /// </summary>
        public bool IsWaitingStatus
        {
            get
            {
                // 一般的ではないが、PDA用に"WaitTillReady"をサポートする
                if (_needsUpdateMethod)
                    return true;
                if (_needsActionReady)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// The getter ORs in the system lock and a running system check; the setter changes only
        /// the user lock.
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
        /// Kept separate from _keyLock, so a caller writing KeyLock = false cannot clear a
        /// system-level lock.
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
        /// While true, CheckSpectrumMonitor will not resume the spectrum monitor, even when a
        /// resume has been requested.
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
        /// <summary>
        /// Filled by GetInstInfo during Connect or GetInfoFromDevice. It stays null until one of
        /// them succeeds.
        /// </summary>
        public PdaInstInfo InstInfo
        {
            get
            {
                return _pdaInstInfo;
            }
        }
        /// <summary>
        /// The serial number is written by GetInstInfo, and it starts out as an empty string.
        /// </summary>
        public IPdaInstInfoPC InstInfoPC
        {
            get
            {
                return _pdaInstInfoPC;
            }
        }
        /// <summary>
        /// Read by GetInstInfo along with the instrument info. It is null until then.
        /// </summary>
        public string RomVersion
        {
            get
            {
                return _romVersion;
            }
        }
        /// <summary>
        /// Filled by GetServerInfo. CreateSystemCheckReport uses its ServerName as the summary's
        /// system name.
        /// </summary>
        public PdaServerInfo ServerInfo
        {
            get
            {
                return _pdaServerInfo;
            }
        }
        /// <summary>
        /// Created in the constructor, and nothing in this class writes to it afterwards.
        /// </summary>
        public PdaCellMemory CellInfo
        {
            get
            {
                return _pdaCellMemory;
            }
        }
        /// <summary>
        /// The object refreshed by UpdateStatus and CheckStatus. Most state properties here read
        /// it, so their answers are at most one monitor cycle old.
        /// </summary>
        public PdaStatusPC_BELRARO Status
        {
            get
            {
                return _pdaStatus;
            }
        }
        /// <summary>
        /// Its Signals array is the same one handed to _dataBuffer in the constructor. Its lamp
        /// operating times are copied in by CheckStatus.
        /// </summary>
        public IPdaMonitorData Monitor
        {
            get
            {
                return _pdaMonitorData;
            }
        }
        /// <summary>
        /// Returns the stored object itself. GetMethod returns a copy, and UploadMethod or
        /// DownloadMethod with needsUpdate false can change this object at any time.
        /// </summary>
        public PdaMethod_BELRARO Method
        {
            get
            {
                return _pdaMethod;
            }
        }
        /// <summary>
        /// In seconds. A value of -1 means automatic, and GetStopTime then falls back to
        /// CBMStopTime. SetMethod overwrites it with each method's StopTime.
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
            }
        }
        /// <summary>
        /// The nested CbmSystemCheck object, whose operations call back into this instance.
        /// </summary>
        public ICbmSystemCheck SystemCheck
        {
            get
            {
                return _systemCheck;
            }
        }
        /// <summary>
        /// Only the two lamp-change intervals are sent to the device, and only by DownloadChkPar
        /// during Connect. A change made later takes effect at the next Connect.
        /// </summary>
        public IPdaSystemCheckParameter ChkPar
        {
            get
            {
                return _systemCheckParameter;
            }
        }
        /// <summary>
        /// A clone of the last method uploaded from, or accepted by, the device, not of a pending
        /// download. NeedsDownloadMethod compares new methods against this copy.
        /// </summary>
        public PdaMethod_BELRARO GetMethod()
        {
            return (PdaMethod_BELRARO)_pdaMethod.Clone();
        }
        /// <summary>
        /// The stop time is stored before any download so that GetStopTime sees it even when
        /// nothing is sent. During a run the method goes out at once and the monitor, already
        /// suspended by InitializeForRun, is left alone. Outside a run a download happens only when
        /// NeedsDownloadMethod finds a difference, and StopTime is not one of the compared fields.
        /// </summary>
        public void SetMethod(PdaMethod_BELRARO method)
        {
            _stopTime = method.StopTime;

            if (_initializedForRun)
            {
                // 分析データ取込前
                DownloadMethod(method);
            }
            else if (NeedsDownloadMethod(method))
            {
                // スペクトルモニター中断
                SuspendSpectrumMonitor();

                // メソッドのダウンロード
                DownloadMethod(method);

                // メソッドの送信終了後スペクトルモニター再開
                _needsResumeSpectrumMonitor = true;
            }
        }
        /// <summary>
        /// The index is passed unchanged to ADBufPDA, which owns the channel layout.
        /// </summary>
        public void SetMultiChromatogram(int index, IPdaMultiChromatogram chrom)
        {
            _dataBuffer.SetMultiChromatogram(index, chrom);
        }
        public ITraceDataBuffer GetDataBuffer(int index)
        {
            return _dataBuffer.GetTraceDataBuffer(index);
        }
        public ISpectrumTraceDataBuffer GetSpectrumDataBuffer(int index)
        {
            return _dataBuffer.GetSpectrumTraceDataBuffer(index);
        }
        /// <summary>
        /// Monitor buffers are fed by the monitor thread on every second cycle, from
        /// _pdaMonitorData.Signals and the spectrum monitor data.
        /// </summary>
        public IMonitorTraceDataBuffer GetMonitorDataBuffer(int index)
        {
            return _monitorDataBuffer.GetMonitorTraceDataBuffer(index);
        }
        public ISpectrumMonitorTraceDataBuffer GetSpectrumMonitorDataBuffer(int index)
        {
            return _monitorDataBuffer.GetSpectrumMonitorTraceDataBuffer(index);
        }
        /// <summary>
        /// For a non-preview run, Standby later overwrites endTime for every 2D channel and for the
        /// reference channel with the run's stop time in minutes.
        /// </summary>
        public void SetupBuffering(int index, bool bufUse, int smpRate, int endTime)
        {
            _dataBuffer.EnableADBuf(index, bufUse, smpRate, endTime);
        }
        /// <summary>
        /// Standby overwrites the end time of 3D buffer 0 for non-preview runs, just as it does for
        /// the 2D channels.
        /// </summary>
        public void SetupSpectrumBuffering(int index, bool bufUse, int smpRate, int endTime, double wavelengthStart, double wavelengthTo, int wavelengthStep)
        {
            _dataBuffer.EnableSPBuf(index, bufUse, smpRate, endTime, wavelengthStart, wavelengthTo, wavelengthStep);
        }
        public void SetupMonitorBuffering(int index, bool bufUse)
        {
            _monitorDataBuffer.EnableMDBuf(index, bufUse);
        }
        public void SetupSpectrumMonitorBuffering(int index, bool bufUse, double wavelengthStart, double wavelengthTo, int wavelengthStep)
        {
            _monitorDataBuffer.EnableSPBuf(index, bufUse, wavelengthStart, wavelengthTo, wavelengthStep);
        }
        /// <summary>
        /// The device clear is sent only while connected, but the local queue is trimmed in any
        /// case, and a disconnected call returns true because err stays 0.
        /// </summary>
        public bool ClearError()
        {
            int err = 0;
            if (Connected)
            {
                lock (_pdaDevice)
                {
                    err = _pdaCommand.ClearError();
                }
            }

            // エラーを削除したらキューをクリアする
            lock (_errorQueue)
            {
                // Drops entries from the front until the first one at error level 5 or above. For
                // example, levels [2, 3, 5, 2] leave [5, 2].
                while (_errorQueue.Count > 0)
                {
                    if (_errorQueue.Peek().ErrLevel >= ERROR_LEVEL_ERROR)
                        break;
                    _errorQueue.Dequeue();
                }
            }

            return err == 0;
        }
        /// <summary>
        /// Refused when disconnected, locked or busy. LampOn writes the value into LampSwitch of a
        /// copy of the newest method and downloads it, so other pending edits are kept.
        /// </summary>
        public bool SetLamp(int lamp)
        {
            if (!Connected)
                return false;
            if (KeyLock || IsBusy)
                return false;

            // The spectrum monitor's data buffering is stopped before the download so the two
            // device commands do not overlap.
            SuspendSpectrumMonitor();
            int err = LampOn(lamp);
            // During a run the monitor stays suspended, and AcquisitionIsComplete asks for it to
            // resume later.
            if (!_initializedForRun)
                _needsResumeSpectrumMonitor = true;
            return err == 0;
        }
        /// <summary>
        /// Follows the same checks and sequence as SetLamp. It starts from GetLastMethod so that a
        /// method downloaded but not yet uploaded is not rolled back.
        /// </summary>
        public bool SetCellTemp(int cellTemp)
        {
            if (!Connected)
                return false;
            if (KeyLock || IsBusy)
                return false;

            SuspendSpectrumMonitor();

            PdaMethod_BELRARO method = GetLastMethod();
            method.CellTemp = cellTemp;
            int err = DownloadMethod(method); // メソッドのダウンロード
            if (!_initializedForRun)
                _needsResumeSpectrumMonitor = true;

            return err == 0;
        }
        /// <summary>
        /// 通信接続(非公開)
        /// </summary>
        /// <returns>常にｔｒｕｅ</returns>
        public bool ConnectInstrument()
        {
            // Does no I/O. Connect performs the actual connection.
            return true;
        }
        /// <summary>
        /// 通信切断(非公開)
        /// </summary>
        /// <returns>常にｔｒｕｅ</returns>
        public bool DisconnectInstrument()
        {
            // Does no I/O. Disconnect performs the actual disconnection.
            return true;
        }
        /// <summary>
        /// Returns true once the check has been handed to SystemCheckThreadProc, not when it
        /// finishes. The outcome is read through GetSystemCheckResult or the report once the state
        /// is back to Idle.
        /// </summary>
        public bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType)
        {
            if (!Connected)
                return false;
            if (IsError)
                return false;
            if (IsBusy)
                return false;

            // 二重実行のチェック
            if (_systemCheckRunning)
                return false;

            // Mode and ReportType are read later by GetVPReport and CreateSystemCheckResult on the
            // check thread.
            _systemCheck.Mode = mode;
            _systemCheck.ReportType = reportType;

            // チェック対象の部品
            bool fullCheck = (mode == EnumSystemCheckMode.StrictCheck);
            SystemCheckComponent component = new SystemCheckComponent();
            component.Name = Properties.Resources.ComponentName_PDA;
            component.EstimatedTime = LCID.GetEstimatedTimeForVPReport(LCID.LC2030_PDA, fullCheck);

            // Exactly one component, so progress reports step 0 throughout the check.
            this._systemCheck.CheckComponents = new SystemCheckComponent[] { component };

            // システムチェックスレッドを開始する
            _systemCheckStartEvent.Set();

            return true;
        }
        /// <summary>
        /// Only signals the event while the state is Running. GetVPReport polls it every 500 ms and
        /// then tells a user cancel from an abort by checking whether the state is already Error.
        /// </summary>
        public void CancelSystemCheck()
        {
            if (!Connected)
                return;

            if (_systemCheckRunState == EnumSystemCheckState.Running)
                _systemCheckCancelEvent.Set();
        }
        /// <summary>
        /// Null while Running, Stopping or in Error. After a user cancel the state returns to Idle,
        /// so this returns the result left by the last completed check, or null if there was none.
        /// </summary>
        public SystemCheckResult GetSystemCheckResult()
        {
            if (_systemCheckRunState == EnumSystemCheckState.Idle)
                return _systemCheck.Result;

            return null;
        }
        public SystemCheckProgress GetSystemCheckProgress()
        {
            if (IsSystemCheckRunning)
            {
                int currentIndex;
                int currentStartTime;
                lock (_systemCheck)
                {
                    currentIndex = _systemCheck.CurrentIndex;
                    currentStartTime = _systemCheck.CurrentStartTime;
                }
                // Masking with int.MaxValue keeps the tick count non-negative, matching how the
                // check thread stored CurrentStartTime.
                int tickCount = Environment.TickCount & int.MaxValue;
                // Handles one wrap of the masked counter. Start 2147483000 and now 500 give
                // 2147483647 - 2147483000 + 500 = 1147 ms.
                int currentElapsed = tickCount >= currentStartTime ? tickCount - currentStartTime : int.MaxValue - currentStartTime + tickCount;

                return new SystemCheckProgress() { CurrentStep = currentIndex, CurrentElapsed = currentElapsed };
            }

            return null;
        }
        /// <summary>
        /// The monitor is suspended first so its StartAnalysis-based buffering stops before the run
        /// buffer is cleared. Setting _initializedForRun keeps CheckSpectrumMonitor from resuming
        /// it during the run.
        /// </summary>
        public void InitializeForRun()
        {
            // スペクトルモニター中断
            SuspendSpectrumMonitor();

            // ダウンロード終了後PDA_STATUSの反映まで少し時間がかかることに対応
            EnableEventIn(true);

            // バッファのクリア(通常は分析結果)
            _dataBuffer.ResetTrace(false);

            // 初期化
            _initializedForRun = true;
            _previewRun = false;

            // フラグ初期化
            _analysisStarted = false;
            _analysisStopped = false;
            _analysisAborted = false;
            _analysisCompleted = false;
        }
        /// <summary>
        /// Does nothing unless InitializeForRun was called first. Preview runs keep the buffer end
        /// times and send the preview stop time instead.
        /// </summary>
        public void Standby(bool preview = false)
        {
            if (!_initializedForRun)
                return;

            // 分析前状態
            _previewRun = preview;

            if (!preview)
            {
                // 分単位に変換
                int time = GetStopTime(false) / 60;

                // 各チャンネルの終了時間を更新
                for (int i = 0; i < ADBufPDA.MAX2DCHANNEL; i++)
                {
                    _dataBuffer.SetEndTime(i, time);
                }
                _dataBuffer.SetEndTime(ADBufPDA.INDEX_REFERENCE, time);
                _dataBuffer.SetEndTime3D(0, time);
            }

            // バッファのクリア(通常は分析結果)
            _dataBuffer.ResetTrace(_previewRun);

            // PDAメソッドの送信
            PdaMethod_BELRARO method = GetLastMethod();
            // The run's stop time is sent even if it matches the current method. needsUpdate false
            // then copies the method straight into _pdaMethod without waiting for an upload.
            method.StopTime = GetStopTime(_previewRun);

            // 最後にダウンロードしたメソッドを更新（反映済状態）
            DownloadMethod(method, false);
        }

        /// <summary>
        /// 停止時間を取得します。
        /// </summary>
        /// <param name="preview">プレビューであれば<c>True</c></param>
        /// <returns>停止時間</returns>
        private int GetStopTime(bool preview = false)
        {
            // プレビューの場合
            if (preview)
            {
                // A preview returns the fixed PREVIEW_STOPTIME only when the optional setting is
                // on. Otherwise it returns the raw _stopTime, which may be -1, with no minimum
                // applied.
                if (OptionalSettings.Settings.MethodStopTimeEnabled)
                {
                    return PREVIEW_STOPTIME;
                }
                return _stopTime;
            }

            // 分析の場合
            int stopTime = _stopTime;

            // Example: _stopTime -1 with CBMStopTime 600 gives 600, which is then raised to 1800.
            // A _stopTime of 2400 is returned as is. With CBMStopTime still 0, automatic mode
            // gives 1800.
            if (stopTime < 0)
            {
                stopTime = _cbmStopTime;
            }
            if (stopTime < MIN_STOPTIME)
            {
                stopTime = MIN_STOPTIME;
            }

            return stopTime;
        }
        /// <summary>
        /// The resume itself happens later on the monitor thread, once status shows standby with no
        /// pending method and no sequence running.
        /// </summary>
        public void AcquisitionIsComplete()
        {
            EnableEventIn(false);

            // フラグ初期化
            _initializedForRun = false;
            _previewRun = false;

            // 監視スレッドからスペクトルモニターを再開する
            _needsResumeSpectrumMonitor = true;
        }
        /// <summary>
        /// The device's analysis is stopped only when the spectrum monitor is not Running. A
        /// running monitor means the device's analysis is the monitor's own buffering rather than a
        /// run. The lock keeps the monitor state from changing between the test and StopAnalysis.
        /// </summary>
        public void AbortRun()
        {
            lock (_spectrumMonitor)
            {
                // 分析前、分析中の場合のみ分析停止
                if (_spectrumMonitor.State != EnumSpectrumMonitorStates.Running)
                {
                    // 分析停止
                    StopAnalysis();
                }
            }

            // 完了待ちに合わせてチャンネル停止
            if (_initializedForRun)
            {
                // CheckStatus consumes this flag on its next poll and turns it into a stop, or
                // into a start plus stop if the run never started.
                _analysisAborted = true;
            }
        }
        /// <summary>
        /// Does nothing unless InitializeForRun was called. StartAnalysis retries a wrong-condition
        /// reply up to 15 times, 200 ms apart.
        /// </summary>
        public void StartRun()
        {
            // Rawデータ波形の開始
            if (_initializedForRun)
            {
                // PDAの分析開始
                StartAnalysis();
            }
        }
        /// <summary>
        /// The system-check, comm-error and error threads start here and outlive any connection.
        /// The status monitor thread starts only in Connect.
        /// </summary>
        public PdaConnection_LC2030()
        {
            _connected = false;
            _monitorCycle = 500;
            _monitorThreadRunning = false;
            _acqData = new AcqData();
            _pdaBuffer = new PdaSpectrumBuffer();
            _acquisitionRunning = false;
            _wsaProt = new WSAProtNET();
            _pdaDevice = new PDADevice(false);
            _pdaDevice.LC2030Mode = true;
            _pdaCommand = new PDACommand(_pdaDevice);
            _pdaInstInfoPC = new PdaInstInfoPC();
            _pdaStatus = new PdaStatusPC_BELRARO();
            _errorQueue = new Queue<PdaErrorInfo>();
            _pdaCellMemory = new PdaCellMemory();
            _pdaMonitorData = new PdaMonitorData();
            _pdaSpectrumMonitorData = new PdaSpectrumMonitorData();
            _pdaMethod = new PdaMethod_BELRARO();
            _lastMethod = null;
            // -1 selects automatic stop time in GetStopTime until a method supplies a value.
            _stopTime = -1;
            _keyLock = false;
            _systemKeyLock = false;
            _sequenceRunning = false;

            _dataBuffer = new ADBufPDA(EnumPDAType.LC2030);
            // The monitor signal array and the spectrum monitor object are shared with ADBufPDA
            // from here on, so both sides see the same data.
            _dataBuffer.SetMonitorDataBuffer(_pdaMonitorData.Signals);
            _dataBuffer.SetSpectrumMonitorDataBuffer(_pdaSpectrumMonitorData);
            _monitorDataBuffer = new MDBufPDA();

            _initializedForRun = false;
            _previewRun = false;
            _analysisAborted = false;
            _analysisStarted = false;
            _analysisStopped = false;
            _analysisCompleted = false;

            _spectrumMonitor = new SpectrumMonitor();
            _needsResumeSpectrumMonitor = false;
            _systemCheckParameter = new PdaSystemCheckParameter();

            _systemCheckLastResult = string.Empty;
            _systemCheckLastDateChecked = string.Empty;

            _systemCheckRunState = EnumSystemCheckState.Idle;
            _systemCheckRunning = false;
            _systemCheck = new CbmSystemCheck(this);
            _systemCheckStartEvent = new AutoResetEvent(false);
            _systemCheckCancelEvent = new AutoResetEvent(false);
            _systemCheckThread = new Thread(new ThreadStart(SystemCheckThreadProc));
            _systemCheckThread.IsBackground = true;
            _systemCheckThread.Start();

            _commErrorQueue = new Queue<int>();
            _commErrorThreadEvent = new AutoResetEvent(false);
            _commErrorThread = new Thread(new ThreadStart(CommErrorThreadProc));
            _commErrorThread.IsBackground = true;
            _commErrorThread.Start();
            // Any communication error reported by the device object leads to Disconnect and a
            // queued CommErrorEvent.
            _pdaDevice.CommErrorEvent += new CbmCommErrorEventHandler(OnDeviceCommError);

            _pdaErrorQueue = new Queue<PdaErrorQueueItem>();
            _pdaErrorThreadEvent = new AutoResetEvent(false);
            _pdaErrorThread = new Thread(new ThreadStart(ErrorThreadProc));
            _pdaErrorThread.IsBackground = true;
            _pdaErrorThread.Start();
        }

        /// <summary>
        /// Dispose(bool) does the same work for either value of disposing, so the finalizer also
        /// disconnects and stops the threads.
        /// </summary>
        ~PdaConnection_LC2030()
        {
            Dispose(false);
        }
        #region private メンバー
        #region 定数
        /// <summary>
        /// Applied only to non-preview runs in GetStopTime.
        /// </summary>
        private const int MIN_STOPTIME = 1800;             // 停止時間最小値 30分[sec]

        // 機器の動作状態
        private const int ACTION_STANDBY = 0;
        /// <summary>
        /// Action codes compared against _pdaStatus.Action by the state properties and the polling
        /// code.
        /// </summary>
        private const int ACTION_ANALYZE = 2;
        private const int ACTION_ANALYZE_SUSPENDED = 3;

        // 実行中コマンド
        private const int EXEC_COMMAND_STANDBY = 0;

        // 通知コード
        private const int CODE_RECOVERED = -1;
        /// <summary>
        /// The negative codes are local notifications raised through ErrorEvent with null info.
        /// CODE_DEVICE_ERROR tags errors read from the device by CheckStatus.
        /// </summary>
        private const int CODE_ABORT_SYSTEM_CHECK = -2;
        private const int CODE_SUCCESS_SYSTEM_CHECK = -3;
        private const int CODE_CANCEL_SYSTEM_CHECK = -4;
        private const int CODE_DEVICE_ERROR = 11;

        // 機器が受け付けられない状態
        private const int ERROR_WRONG_CONDITION = -2147199722;

        // エラーレベル
        private const int ERROR_LEVEL_WARNING = 2;
        /// <summary>
        /// ClearError stops trimming at the first queued entry at this level or above. CheckStatus
        /// queues entries at ERROR_LEVEL_WARNING and above.
        /// </summary>
        private const int ERROR_LEVEL_ERROR = 5;

        // 機器設定
        private const int EX_MODE_ACTIVE = 1;
        /// <summary>
        /// Connect starts device buffering and Disconnect returns it to standby.
        /// </summary>
        private const int BUF_MODE_BUFFERING_START = 0;
        private const int BUF_MODE_STANDBY = 1;
        /// <summary>
        /// EnableEventIn(true) selects EVENT_MASK_NORMAL and EnableEventIn(false) selects
        /// EVENT_MASK_ALARM_MESSAGE.
        /// </summary>
        private const int EVENT_MASK_NORMAL = 0;
        private const int EVENT_MASK_ALARM_MESSAGE = 3;
        /// <summary>
        /// Threshold IDs sent with the lamp-change intervals by DownloadChkPar.
        /// </summary>
        private const int THRESHOLD_ID_D2_LAMP_CHANGE = 1;
        private const int THRESHOLD_ID_W_LAMP_CHANGE = 2;
        /// <summary>
        /// Lamp IDs passed to GetOperatingTime on every status poll.
        /// </summary>
        private const int OPERATING_TIME_D2LAMP = 1;
        private const int OPERATING_TIME_WLAMP = 2;

        // ステータスのフラグ
        private const int CAUTION_CELL_DISCONNECTED = 2;
        /// <summary>
        /// When the error flag equals exactly this value, CheckStatus clears the device error right
        /// after reading the error list.
        /// </summary>
        private const int ERROR_FLAG_AT_LAMP = 1;
        /// <summary>
        /// Tested as bit masks against StartStopFlag, so both bits can be seen in the same poll.
        /// </summary>
        private const int START_STOP_FLAG_START = 1;
        private const int START_STOP_FLAG_STOP = 2;

        // 監視周期の待ち時間[msec]
        private const int MAX_CYCLE_WAIT = 100;
        /// <summary>
        /// The maximum caps only the first timer interval, and the minimum raises every later one.
        /// </summary>
        private const int MIN_CYCLE_WAIT = 100;

        // メソッド比較のアナログチャンネル数
        private const int ANALOG_CHANNEL_COUNT = 4;

        // VPレポートの行種別
        private const int LINE_SYS_ELECTRIC = 1;
        /// <summary>
        /// Item types returned by VPReport.ParseLine_PDA and dispatched in CreateSystemCheckResult.
        /// Any other value falls to the default case and is ignored.
        /// </summary>
        private const int LINE_SYS_OPTICAL = 2;
        private const int LINE_SYS_PHOTO = 3;
        private const int LINE_MODEL_NO = 4;
        private const int LINE_TEST_DATE = 6;
        private const int LINE_SERIAL_NO = 7;
        private const int LINE_ROM_VER = 8;
        private const int LINE_MAINTENANCE_LOG = 9;
        private const int LINE_OPERATION_LOG = 10;
        private const int LINE_ERROR_LOG = 11;
        private const int LINE_WAVELENGTH = 12;
        private const int LINE_WAVELENGTH_UVD2H0 = 13;
        private const int LINE_WAVELENGTH_UVD2D2 = 14;
        private const int LINE_WAVELENGTH_W0SSTH = 15;
        private const int LINE_WAVELENGTH_W0SSSH = 16;
        private const int LINE_FLOWCELL = 18;
        #endregion

        #region class PdaInstInfoPC
        /// <summary>
        /// Holds only the serial number, which GetInstInfo assigns.
        /// </summary>
        private class PdaInstInfoPC : IPdaInstInfoPC
        {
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
            private string _serialNumber = string.Empty;
        }
        #endregion
        #region class PdaMonitorData
        /// <summary>
        /// Lamp operating times are written by CheckStatus. The signal array is shared with
        /// ADBufPDA.
        /// </summary>
        private class PdaMonitorData : IPdaMonitorData
        {
            public double[] Signals
            {
                get
                {
                    return _signals;
                }
            }
            /// <summary>
            /// One-based: Signal(1) returns _signals[0].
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
            /// <summary>
            /// The length INDEX_REFERENCE + 1 puts the reference value in the last slot after the
            /// 2D channels.
            /// </summary>
            private double[] _signals = new double[ADBufPDA.INDEX_REFERENCE + 1]; // 1-2D, Ref
            private int _d2LampOperatingTime;
            private int _wLampOperatingTime;
        }
        #endregion
        #region class PdaSpectrumMonitorData
        /// <summary>
        /// Handed to ADBufPDA in the constructor. Its Data is copied to the monitor buffer every
        /// second monitor cycle and may be null until filled.
        /// </summary>
        private class PdaSpectrumMonitorData : IPdaSpectrumMonitorData
        {
            public double WavelengthStart { get; set; }
            public double WavelengthTo { get; set; }
            public double WavelengthStep { get; set; }
            public double[] Data { get; set; }
        }
        #endregion

        #region class AcqData
        /// <summary>
        /// Carries no data. Its instance is used only as the lock that serializes
        /// StartDataBuffering, StopDataBuffering and AcquireBufferData.
        /// </summary>
        private class AcqData
        {
            public AcqData()
            { }
        }
        #endregion
        #region class SpectrumMonitor
        /// <summary>
        /// Besides holding the state, this object is the lock for Start, Stop, Suspend and Resume
        /// of the spectrum monitor and for AbortRun.
        /// </summary>
        private class SpectrumMonitor
        {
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
            private EnumSpectrumMonitorStates _state;
        }
        /// <summary>
        /// Start leaves only Stoped, Resume leaves only Suspended, Suspend leaves only Running, and
        /// Stop returns any state to Stoped.
        /// </summary>
        private enum EnumSpectrumMonitorStates
        {
            Stoped,
            Running,
            Suspended,
        }
        #endregion
        #region class CbmSystemCheck
        /// <summary>
        /// Carries the inputs and outputs of one system check. Its operations all delegate to the
        /// parent, and CurrentIndex and CurrentStartTime are read and written under a lock on this
        /// object.
        /// </summary>
        private class CbmSystemCheck : ICbmSystemCheck
        {
            private PdaConnection_LC2030 _parent;

            #region プロパティ
            public EnumSystemCheckMode Mode { get; set; }
            public FlagSystemCheckReportType ReportType { get; set; }
            public SystemCheckReportData Report { get; set; }
            public SystemCheckResult Result { get; set; }
            public SystemCheckComponent[] CheckComponents { get; set; }
            public int CurrentIndex { get; set; }
            public int CurrentStartTime { get; set; }
            #endregion

            #region 公開メソッド
            public CbmSystemCheck(PdaConnection_LC2030 parent)
            {
                _parent = parent;
                this.Mode = EnumSystemCheckMode.Check;
                this.ReportType = FlagSystemCheckReportType.UnitCheck;
                this.Result = null;
                this.CheckComponents = null;
                this.CurrentIndex = 0;
                this.CurrentStartTime = 0;
            }

            /// <summary>
            /// Reports Idle whenever the parent is disconnected, whatever the stored state is.
            /// </summary>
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

            public bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType)
            {
                return _parent.DoSystemCheck(mode, reportType);
            }

            public void CancelSystemCheck()
            {
                _parent.CancelSystemCheck();
            }

            /// <summary>
            /// Returns the summary report, not Result, and only while the state is Idle.
            /// </summary>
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
        #endregion

        #region class PdaSystemCheckParameter
        /// <summary>
        /// All values default to 0. DownloadChkPar sends only the two change intervals, cast to
        /// uint.
        /// </summary>
        private class PdaSystemCheckParameter : IPdaSystemCheckParameter
        {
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
            private int _d2LampChangeInterval = 0;
            private int _wLampChangeInterval = 0;
            private int _minimumD2LampEnergy = 0;
            private int _minimumWLampEnergy = 0;
        }
        #endregion

        #region class PdaErrorQueueItem
        /// <summary>
        /// New items default to CODE_DEVICE_ERROR with no error info until the notifier sets both.
        /// </summary>
        private class PdaErrorQueueItem
        {
            public PdaErrorQueueItem()
            {
                _code = CODE_DEVICE_ERROR;
                _err = null;
            }
            public int Code
            {
                get
                {
                    return _code;
                }
                set
                {
                    _code = value;
                }
            }
            public PdaErrorInfo Err
            {
                get
                {
                    return _err;
                }
                set
                {
                    _err = value;
                }
            }
            private int _code;
            private PdaErrorInfo _err;
        }
        #endregion

        private bool _connected;
        /// <summary>
        /// Used by Connect. GetInfoFromDevice takes its own address instead.
        /// </summary>
        private string _address;
        private WSAProtNET _wsaProt;
        private PDADevice _pdaDevice;
        private PDACommand _pdaCommand;

        /// <summary>
        /// Set together by GetElementTable and passed to _dataBuffer for converting elements to
        /// wavelengths.
        /// </summary>
        private PdaEleToWaveTable _elementTable0;
        private PdaEleToWaveTable _elementTable1;
        private PdaInstInfo _pdaInstInfo;
        private PdaInstInfoPC _pdaInstInfoPC;
        private string _romVersion;
        private PdaServerInfo _pdaServerInfo;
        private PdaStatusPC_BELRARO _pdaStatus;
        /// <summary>
        /// Filled by CheckStatus with warning-level or higher device errors. While it holds
        /// entries, CheckStatus does not read the device error list again.
        /// </summary>
        private Queue<PdaErrorInfo> _errorQueue;
        private PdaCellMemory _pdaCellMemory;
        private PdaMonitorData _pdaMonitorData;
        private PdaSpectrumMonitorData _pdaSpectrumMonitorData;
        private PdaMethod_BELRARO _pdaMethod;
        /// <summary>
        /// A method downloaded but not yet confirmed by an upload. GetLastMethod prefers it while
        /// _needsUpdateMethod is set.
        /// </summary>
        private PdaMethod_BELRARO _lastMethod;

        private int _stopTime; // 最後に転送した(Downloadした)停止時間、-1は停止時間自動

        /// <summary>
        /// The user lock. The KeyLock getter also includes the system lock and a running check.
        /// </summary>
        private bool _keyLock;
        private bool _systemKeyLock;
        private bool _sequenceRunning;

        #region 各スレッド管理用
        private AcqData _acqData; // 排他
        /// <summary>
        /// Reused for every GetSpectrum call and holds one batch of at most five spectra.
        /// </summary>
        private PdaSpectrumBuffer _pdaBuffer;

        private ADBufPDA _dataBuffer;           // データ取得、格納用
        private MDBufPDA _monitorDataBuffer;    // モニターデータ取得、格納用
        #region モニター スレッド管理用
        private Thread _monitorThread;                   // モニタースレッド
        private AutoResetEvent _stopMonitorThreadEvent;  // モニタースレッド終了要求イベント
        private AutoResetEvent _monitorTimerEvent;       // モニタースレッドタイマーイベント
        private int _monitorCycle;                        // モニタースレッドの周期時間 = 500 [msec]
        private bool _monitorThreadRunning;               // モニタースレッド動作中フラグ
        #endregion

        /// <summary>
        /// Set once StartDataBuffering succeeds. With _analysisStarted, it decides whether drained
        /// spectra are stored or discarded.
        /// </summary>
        private bool _acquisitionRunning;

        /// <summary>
        /// Set by a download that needs confirming and cleared by a successful upload. While set,
        /// the spectrum monitor is not resumed.
        /// </summary>
        private bool _needsUpdateMethod;
        /// <summary>
        /// Set by SuspendSpectrumMonitor and cleared by CheckStatus once the action is standby.
        /// </summary>
        private bool _needsActionReady;

        /// <summary>
        /// True from InitializeForRun to AcquisitionIsComplete. It gates run-edge handling in
        /// CheckStatus and blocks resuming the monitor.
        /// </summary>
        private bool _initializedForRun;
        /// <summary>
        /// Passed to ResetTrace and GetStopTime by Standby. It is cleared by InitializeForRun and
        /// AcquisitionIsComplete.
        /// </summary>
        private bool _previewRun;
        private bool _analysisAborted; // 分析停止直前
        private bool _analysisStarted; // Statusから分析開始検知
        private bool _analysisStopped; // Statusから分析停止検知
        /// <summary>
        /// Set by AcquireBufferData once a stopped run's data is drained. A later start edge is
        /// then answered with StopAnalysis.
        /// </summary>
        private bool _analysisCompleted;
 
        #region スペクトルモニター
        private SpectrumMonitor _spectrumMonitor;
        /// <summary>
        /// Read and cleared only on the monitor thread, and only once the monitor is Running again.
        /// </summary>
        private bool _needsResumeSpectrumMonitor;
        #endregion
        #region システムチェック用
        private Thread _systemCheckThread;
        private AutoResetEvent _systemCheckStartEvent;
        private AutoResetEvent _systemCheckCancelEvent;
        private CbmSystemCheck _systemCheck;
        /// <summary>
        /// Idle, Running, Stopping or Error. It is read by the getters, and Error stays until the
        /// next check starts or Connect resets it.
        /// </summary>
        private EnumSystemCheckState _systemCheckRunState;
        /// <summary>
        /// Set for the whole body of a check on the check thread. It drives IsBusy, KeyLock and
        /// GetSystemCheckProgress.
        /// </summary>
        private bool _systemCheckRunning;
        private string _systemCheckLastResult;
        private string _systemCheckLastDateChecked;
        #endregion
        #region システムチェックパラメータ用
        private PdaSystemCheckParameter _systemCheckParameter;
        #endregion
        #region コミュニケーションエラー通知用
        private Thread _commErrorThread;                        // コミュニケーションエラー発行スレッド
        private AutoResetEvent _commErrorThreadEvent;           // 起動イベント
        private Queue<int> _commErrorQueue;                     // 通知キュー
        #endregion
        #region エラー通知用
        private Thread _pdaErrorThread;                         // PDAエラー発行スレッド
        private AutoResetEvent _pdaErrorThreadEvent;            // 起動イベント
        private Queue<PdaErrorQueueItem> _pdaErrorQueue;        // 通知キュー
        #endregion
        #endregion
        #endregion
        #region 停止時間
        /// <summary>
        /// CBMの停止時間[s]
        /// </summary>
        public int CBMStopTime
        {
            get
            {
                return _cbmStopTime;
            }
            set
            {
                if (_cbmStopTime == value)
                    return;

                _cbmStopTime = value;
            }
        }
        /// <summary>
        /// Starts at 0, so automatic stop time becomes MIN_STOPTIME until a value is set.
        /// </summary>
        private int _cbmStopTime;
        #endregion
        #region 破棄
        /// <summary>
        /// Disconnects first, so the device is idle and the status thread stopped, and then unhooks
        /// the device event, aborts the worker threads and disposes their events.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        #region プロテクト メンバー
        /// <summary>
        /// リソースを解放する。
        /// </summary>
        /// <param name="disposing">マネージ及びアンマネージドリソースの解放：true, アンマネージドリソースの解放：false</param>
        protected virtual void Dispose(bool disposing)
        {
            // 通信切断
            Disconnect();
            // スレッド終了
            Terminate();
        }
        #endregion

        private void Terminate()
        {
            if (_pdaDevice != null)
            {
                // Unhooked first so that a communication error during shutdown cannot call
                // Disconnect again.
                _pdaDevice.CommErrorEvent -= new CbmCommErrorEventHandler(OnDeviceCommError);
            }

            if (_systemCheckThread != null)
            {
                try
                {
                    _systemCheckThread.Abort();
                    _systemCheckThread = null;
                }
                catch (Exception)
                { }
            }

            if (_commErrorThread != null)
            {
                try
                {
                    _commErrorThread.Abort();
                    _commErrorThread = null;
                }
                catch (Exception)
                { }
            }

            if (_pdaErrorThread != null)
            {
                try
                {
                    _pdaErrorThread.Abort();
                    _pdaErrorThread = null;
                }
                catch (Exception)
                { }
            }

            // The monitor thread's events are also disposed here, although that thread was already
            // stopped by Disconnect.
            FaultTolerantDispose(_stopMonitorThreadEvent);
            FaultTolerantDispose(_monitorTimerEvent);
            FaultTolerantDispose(_systemCheckStartEvent);
            FaultTolerantDispose(_systemCheckCancelEvent);
            FaultTolerantDispose(_commErrorThreadEvent);
            FaultTolerantDispose(_pdaErrorThreadEvent);
        }
        private void FaultTolerantDispose(IDisposable value)
        {
            // Null is skipped because the monitor events exist only after a Connect.
            if (value == null)
                return;
            value.Dispose();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Must be set before Connect.
        /// </summary>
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
        #endregion
        #region セル接続状態
        public bool IsCellConnected
        {
            get
            {
                // Tests only the cell-disconnected bit. A caution value of 3 gives false, and a
                // value of 1 gives true. It reads the last status even when disconnected.
                if ((_pdaStatus.Caution & CAUTION_CELL_DISCONNECTED) != 0)
                    return false;
                return true;
            }
        }
        #endregion
        #region 通信接続
        /// <summary>
        /// 通信接続
        /// </summary>
        /// <returns>接続成功:true, 失敗:false</returns>
        public bool Connect()
        {
            // Each step runs only if every earlier one returned 0. For example, a GetServerInfo
            // failure skips the tables, status, method and thresholds, and then closes the device.
            int err = _pdaDevice.Open(_address, _wsaProt);
            if (err == 0)
                err = SetDateTime(); // 日時設定
            if (err == 0)
                err = GetInstInfo(); // 機器情報受信
            if (err == 0)
                err = GetServerInfo(); // サーバ情報受信
            if (err == 0)
                err = GetElementTable(); // エレメント計算係数受信
            if (err == 0)
                err = UpdateStatus(); // ステータス
            if (err == 0)
            {
                err = UploadMethod(); // 機器からメソッドを受信
                if (err == 0)
                {
                    // 取得後はバッファのSlitを更新
                    _dataBuffer.SlitWidth = _pdaMethod.SlitWidth;
                }
            }
            if (err == 0)
                err = DownloadChkPar(); // チェックパラメータの転送
            if (err == 0)
            {
                // The return codes of these setup calls and the monitor start do not affect the
                // result.
                EnableEventIn(false); // 機器の割り込みイベント関連設定
                SetExMode(EX_MODE_ACTIVE);
                SetBufferingMode(BUF_MODE_BUFFERING_START);
                StartStatusMonitor();

                // スペクトルモニターを開始する
                StartSpectrumMonitor();

                // システムチェックの初期化
                InitializeSystemCheck();
            }
            else
            {
                // A failed connect leaves no monitor thread running and the device closed.
                _pdaDevice.Close();
            }
            // The user key lock is reset on success and on failure alike.
            _keyLock = false;
            // Connected turns true only here, after the monitor thread is already polling. The
            // polling code checks _pdaDevice.Opened rather than Connected.
            _connected = (err == 0);
            return _connected;
        }
        /// <summary>
        /// 通信切断
        /// </summary>
        public void Disconnect()
        {
            // スペクトルモニター停止
            StopSpectrumMonitor();
            // Disconnect stops the spectrum monitor's buffering first and then stops the status
            // thread, so neither issues commands once the device is set to standby and closed.
            _monitorDataBuffer.Reset();

            // ステータス監視スレッド停止
            StopStatusMonitor();

            // システムチェック実行のキャンセル
            TerminateSystemCheck();

            // The event mask is put back to normal before the device is closed.
            SetBufferingMode(BUF_MODE_STANDBY); // スタンバイモード
            EnableEventIn(true);
            _pdaDevice.Close();
            _connected = false;
        }

        // 制御用IFなしで機器情報を確認する
        public bool GetInfoFromDevice(string address)
        {
            // Uses the given address instead of Address and always closes the device afterwards.
            // InstInfo, RomVersion, the serial number and ServerInfo are overwritten.
            int err = _pdaDevice.Open(address, _wsaProt);
            if (err == 0)
                err = GetInstInfo(); // 機器情報受信
            if (err == 0)
                err = GetServerInfo(); // サーバ情報受信

            _pdaDevice.Close();

            return err == 0;
        }
        #endregion

        private bool IsSystemCheckRunning
        {
            get
            {
                return _systemCheckRunning;
            }
        }

        #region 要求コマンド、アクセサ
        private int UpdateStatus()
        {
            int err = 0;
            lock (_pdaDevice)
            {
                err = _pdaCommand.UpdateStatus(ref _pdaStatus);
            }
            return err;
        }
        /// <summary>
        /// The first attempt is followed by up to 15 retries, 200 ms apart, only while the reply is
        /// the wrong-condition code, which adds at most about 3 s.
        /// </summary>
        private int DownloadMethod(PdaMethod_BELRARO method, bool needsUpdate = true)
        {
            int err = 0;
            lock (_pdaDevice)
            {
                err = _pdaCommand.SetMethod(method);
            }

            // Retry
            if (err == ERROR_WRONG_CONDITION)
            {
                int retryCount = 15;
                int toutTime = 200;
                while (retryCount > 0)
                {
                    Thread.Sleep(toutTime);
                    lock (_pdaDevice)
                    {
                        err = _pdaCommand.SetMethod(method);
                    }
                    if (err != ERROR_WRONG_CONDITION)
                        break;
                    retryCount--;
                }
            }

            if (err == 0)
            {
                // A method that needs confirming is remembered as pending, and the monitor thread
                // uploads it back. Otherwise it is trusted and copied into _pdaMethod at once. On
                // failure neither field changes.
                if (needsUpdate)
                {
                    _lastMethod = method;
                    _needsUpdateMethod = true;
                }
                else
                {
                    _lastMethod = null;
                    _pdaMethod.Set(method); // 内部的にメソッドを更新

                    _needsUpdateMethod = false;
                }
            }
            return err;
        }
        private int UploadMethod()
        {
            int err = 0;
            lock (_pdaDevice)
            {
                // Replaces _pdaMethod with the device's method and drops any pending one. The
                // flags are changed inside the lock, so a download cannot slip in between.
                err = _pdaCommand.UpdateMethod(ref _pdaMethod);

                if (err == 0)
                {
                    _lastMethod = null;
                    _needsUpdateMethod = false;
                }
            }
            return err;
        }
        private int LampOn(int lamp)
        {
            // Lamp の状態のみ変更してメソッド送信
            PdaMethod_BELRARO method = GetLastMethod();

            method.LampSwitch = lamp;
            return DownloadMethod(method);
        }
        private int SetDateTime()
        {
            int err = 0;
            lock (_pdaDevice)
            {
                // Sends the PC's local time with its offset as the device clock.
                err = _pdaCommand.SetDateTime(DateTimeOffset.Now);
            }
            return err;
        }
        private int GetInstInfo()
        {
            int err = 0;
            lock (_pdaDevice)
            {
                // Each later read runs only if the earlier one succeeded, and all of them happen
                // under one lock.
                err = _pdaCommand.GetInstInfo(out _pdaInstInfo);
                if (err == 0)
                    err = _pdaCommand.GetRomVersion(out _romVersion);
                if (err == 0)
                {
                    string serialNumber;
                    err = _pdaCommand.GetSerialNumber(out serialNumber);
                    _pdaInstInfoPC.SerialNumber = serialNumber;
                }
            }
            return err;
        }
        private int GetServerInfo()
        {
            int err = 0;
            lock (_pdaDevice)
            {
                err = _pdaCommand.GetServerInfo(out _pdaServerInfo);
            }
            return err;
        }
        private int GetElementTable()
        {
            int err = 0;
            PdaEleToWaveTable table0 = null;
            PdaEleToWaveTable table1 = null;
            lock (_pdaDevice)
            {
                // Both tables are read before either field is replaced, so a failure keeps the
                // previous pair together.
                err = _pdaCommand.GetEleToWaveTable(0, ref table0);
                if (err == 0)
                    err = _pdaCommand.GetEleToWaveTable(1, ref table1);
            }
            if (err == 0)
            {
                _elementTable0 = table0;
                _elementTable1 = table1;
                // ADBufに設定
                _dataBuffer.SetElementWavelengthTable(_elementTable0, _elementTable1);
            }
            return err;
        }
        private int SetBufferingMode(int mode)
        {
            int err = 0;
            lock (_pdaDevice)
            {
                err = _pdaCommand.SetBufferingMode(mode);
            }
            return err;
        }
        private int SetExMode(int mode)
        {
            int err = 0;
            lock (_pdaDevice)
            {
                err = _pdaCommand.SetExMode(mode);
            }
            return err;
        }
        /// <summary>
        /// Retries exactly as DownloadMethod does. It starts the run and the spectrum monitor's
        /// buffering alike.
        /// </summary>
        private int StartAnalysis()
        {
            int err = 0;
            lock (_pdaDevice)
            {
                err = _pdaCommand.StartAnalysis(false); // 機器からの波長、バンド、レンジの演算は使わない
            }

            // Retry
            if (err == ERROR_WRONG_CONDITION)
            {
                int retryCount = 15;
                int toutTime = 200;
                while (retryCount > 0)
                {
                    Thread.Sleep(toutTime);
                    lock (_pdaDevice)
                    {
                        err = _pdaCommand.StartAnalysis(false); // 機器からの波長、バンド、レンジの演算は使わない
                    }
                    if (err != ERROR_WRONG_CONDITION)
                        break;
                    retryCount--;
                }
            }

            return err;
        }
        private int StopAnalysis()
        {
            int err = 0;
            lock (_pdaDevice)
            {
                err = _pdaCommand.StopAnalysis();
            }
            return err;
        }
        private int EnableEventIn(bool enable = true)
        {
            int err = 0;
            // true selects mask 0 (normal) and false selects mask 3 (alarm messages).
            // InitializeForRun and Disconnect pass true, and Connect and AcquisitionIsComplete
            // pass false.
            int intMask = enable ? EVENT_MASK_NORMAL : EVENT_MASK_ALARM_MESSAGE;
            lock (_pdaDevice)
            {
                err = _pdaCommand.SetEventMask(intMask);
            }
            return err;
        }
        /// <summary>
        /// Returns a clone, so callers can edit it freely before downloading without touching the
        /// stored methods.
        /// </summary>
        private PdaMethod_BELRARO GetLastMethod()
        {
            // 機器に未反映のメソッドがあればそれを元にする
            if (_needsUpdateMethod && _lastMethod != null)
                return (PdaMethod_BELRARO)_lastMethod.Clone();

            return (PdaMethod_BELRARO)_pdaMethod.Clone();
        }
        /// <summary>
        /// A failure and an empty list both give null, so callers test a single case.
        /// </summary>
        private PdaErrorInfo[] GetError()
        {
            int err = 0;
            PdaErrorInfo[] errors;
            lock (_pdaDevice)
            {
                err = _pdaCommand.GetError(out errors);
            }
            if (err != 0)
                return null;
            if (errors == null || errors.Length == 0)
                return null;

            return errors;
        }

        // システムチェック
        private int StartSystemCheck()
        {
            // Retries a wrong-condition reply exactly as DownloadMethod and StartAnalysis do.
            int err = 0;
            lock (_pdaDevice)
            {
                err = _pdaCommand.StartSystemCheck();
            }

            // Retry
            if (err == ERROR_WRONG_CONDITION)
            {
                int retryCount = 15;
                int toutTime = 200;
                while (retryCount > 0)
                {
                    Thread.Sleep(toutTime);
                    lock (_pdaDevice)
                    {
                        err = _pdaCommand.StartSystemCheck();
                    }
                    if (err != ERROR_WRONG_CONDITION)
                        break;
                    retryCount--;
                }
            }

            return err;
        }
        /// <summary>
        /// レポートを取得する。
        /// </summary>
        /// <param name="report">報告文を格納する文字列の配列</param>
        /// <returns>エラーコード</returns>
        private int GetSystemCheckReport(out string[] report)
        {
            // Reads one report line per command until an empty line or an error. On error the
            // output is a one-element array holding an empty string, never null.
            int err = 0;
            List<string> res = new List<string>();

            string line;
            while (err == 0)
            {
                lock (_pdaDevice)
                {
                    err = _pdaCommand.GetSystemCheckReport(out line);
                }

                if (err == 0)
                {
                    // 終了判定、空文字が来たら終了と判定する（ファイルEOFは考慮しない）
                    if (string.IsNullOrEmpty(line))
                        break;

                    // レポートライン取得
                    res.Add(line);
                }
            }

            if (err == 0)
            {
                // 結果を配列に変換
                report = res.ToArray();
            }
            else
            {
                // nullを返すと、不正アクセスを起こす場合がある
                report = new string[] { string.Empty }; // 空文字列を返す
            }

            return err;
        }
        #region ダウンロードコマンド
        /// <summary>
        /// チェックパラメータ設定。
        /// </summary>
        /// <returns>エラーコード</returns>
        private int DownloadChkPar()
        {
            // The W lamp threshold is sent only if the D2 lamp threshold succeeded. The uint cast
            // turns a negative interval such as -1 into 4294967295.
            int err = 0;

            // D2ランプ交換時期のしきい値を、機器に送信する。
            lock (_pdaDevice)
            {
                err = _pdaCommand.SetSystemCheckThreshold(THRESHOLD_ID_D2_LAMP_CHANGE, (uint)_systemCheckParameter.D2LampChangeInterval);
            }
            if (err == 0)
            {
                // Wランプ交換時期のしきい値を、機器に送信する。
                lock (_pdaDevice)
                {
                    err = _pdaCommand.SetSystemCheckThreshold(THRESHOLD_ID_W_LAMP_CHANGE, (uint)_systemCheckParameter.WLampChangeInterval);
                }
            }

            return err;
        }
        #endregion
        /// <summary>
        /// Fresh events and a fresh thread are made on each Connect, and StopStatusMonitor ends the
        /// thread.
        /// </summary>
        private void StartStatusMonitor()
        {
            _stopMonitorThreadEvent = new AutoResetEvent(false);
            _monitorTimerEvent = new AutoResetEvent(false);
            _monitorThread = new Thread(new ThreadStart(MonitorThreadProc));
            _monitorThread.IsBackground = true;
            _monitorThread.Start();
        }
        private void StopStatusMonitor()
        {
            if (_monitorThread != null)
            {
                // The thread gets one second to leave its loop and is aborted after that.
                _stopMonitorThreadEvent.Set();// スレッド停止要求
                try
                {
                    if (!_monitorThread.Join(1000))
                        _monitorThread.Abort();
                }
                catch (System.Exception)
                {
                }
                _monitorThread = null;
            }
        }
        /// <summary>
        /// タイマーイベント
        /// </summary>
        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Runs on a timer thread and only wakes the monitor thread.
            _monitorTimerEvent.Set();
        }
        /// <summary>
        /// 監視スレッド
        /// </summary>
        private void MonitorThreadProc()
        {
            // Does one status check at once, then loops. Each pass polls status, uploads a pending
            // method, drains spectra and manages the spectrum monitor, in that order, so later
            // steps see this pass's status. A stop event ends the loop.
            int timer1 = 0;
            int timer2 = 0;
            int diff = 0;
            int wait = 0;
            int cycle = 0;

            // 最初の時間計測
            timer1 = Environment.TickCount & Int32.MaxValue;

            // 最初の制御
            CheckStatus();

            // タイマーは1回限り
            var timer = new System.Timers.Timer();
            timer.AutoReset = false;
            timer.Elapsed += new ElapsedEventHandler(TimerElapsed);

            // タイマースタート
            timer2 = Environment.TickCount & Int32.MaxValue;
            // Elapsed time with one wrap of the masked counter, computed as in
            // GetSystemCheckProgress.
            diff = (timer2 >= timer1) ? (timer2 - timer1) : (Int32.MaxValue - timer1 + timer2);
            if (diff < this._monitorCycle)
            {
                wait = this._monitorCycle - diff;
            }
            else
            {
                wait = this._monitorCycle;
            }
            // The first interval is capped at 100 ms. A first CheckStatus of 120 ms gives 380,
            // which is cut to 100.
            if (wait > MAX_CYCLE_WAIT)
                wait = MAX_CYCLE_WAIT;
            timer.Interval = wait;
            timer.Start();

            _monitorThreadRunning = true;

            _monitorDataBuffer.Reset();

            _monitorDataBuffer.SetStart();

            while (true)
            {
                // Index 1 is the timer and 258 is WaitHandle.WaitTimeout. The _monitorCycle
                // timeout keeps the loop turning about every 500 ms even if the timer never fires.
                // Index 0, the stop request, ends the loop.
                var ev = WaitHandle.WaitAny(new WaitHandle[] { _stopMonitorThreadEvent, _monitorTimerEvent }, this._monitorCycle);
                if (ev != 1 && ev != 258)
                    break;              // 終了要求 → スレッド終了;  

                // 処理時間計測
                timer1 = Environment.TickCount & Int32.MaxValue;

                // モニター処理
                CheckStatus();

                // モニターメソッド受信
                CheckMethod();

                // データ取得
                AcquireBufferData();

                // スペクトルモニター制御
                CheckSpectrumMonitor();

                // Passes 1, 3, 5 and so on copy the signals and spectrum into the monitor buffer.
                // cycle goes 0, 1, 0, 1 and so on.
                if (cycle == 0)
                {
                    _monitorDataBuffer.SetData(_pdaMonitorData.Signals);
                    _monitorDataBuffer.SetSpectrumData(_pdaSpectrumMonitorData.Data);
                    cycle = 1; // 2周期ごとに更新
                }
                else
                {
                    cycle--;
                }

                //処理終了後の時間計測
                timer2 = Environment.TickCount & Int32.MaxValue;

                //処理開始前後での時間経過
                diff = (timer2 >= timer1) ? (timer2 - timer1) : (Int32.MaxValue - timer1 + timer2);

                // 次の起動タイマー計算
                if (diff < this._monitorCycle)
                {
                    // A 150 ms pass gives a wait of 350 ms. A 450 ms pass gives 50 ms, which is
                    // raised to 100. A pass of 500 ms or more waits a full 500 ms.
                    wait = this._monitorCycle - diff;
                }
                else
                {
                    wait = this._monitorCycle;
                }

                // 最小100msec
                if (wait < MIN_CYCLE_WAIT)
                    wait = MIN_CYCLE_WAIT;

                // タイマー再起動
                _monitorTimerEvent.Reset();
                // The event is reset just before this so a signal left over from the last interval
                // does not wake the next wait early.
                timer.Interval = wait;
                timer.Start();
            }
            // Reached only after a stop request. The timer is closed here because it was created
            // on this thread.
            _monitorThreadRunning = false;
            timer.Close();
        }

        /// <summary>
        /// 自己診断スレッド。
        /// </summary>
        private void SystemCheckThreadProc()
        {
            // Index 0 is cancel and index 1 is start. A cancel signalled while idle is taken here
            // and ignored. An exception from the wait, for example after its events are disposed,
            // ends the thread.
            WaitHandle[] waits = new WaitHandle[] { _systemCheckCancelEvent, _systemCheckStartEvent };
            while (true)
            {
                int ev;
                try
                {
                    ev = WaitHandle.WaitAny(waits);
                }
                catch (Exception)
                {
                    // スレッド強制終了
                    break;
                }

                // The whole check runs on this thread, so only one check can run at a time.
                if (ev == 1)
                {
                    // 自己診断結果取得
                    // _systemCheckRunning makes KeyLock, which blocks SetLamp and SetCellTemp, and
                    // IsBusy true for the whole check.
                    _systemCheckRunning = true;
                    _systemCheckRunState = EnumSystemCheckState.Running;

                    // エラーは一度クリアしておく。
                    NotifyPdaError(CODE_RECOVERED, null);

                    // VPレポート出力する機種なので、レポートの読み取りまで行う
                    bool error = false;

                    //現在の項目のインデックスを記録
                    int tickCount = Environment.TickCount & Int32.MaxValue;
                    // The start time is stored under the same lock that GetSystemCheckProgress
                    // takes, so the index and time are read as a pair.
                    lock (_systemCheck)
                    {
                        _systemCheck.CurrentIndex = 0;
                        _systemCheck.CurrentStartTime = tickCount;
                    }

                    //レポート取得
                    if (!GetVPReport())
                    {
                        // GetVPReport has already left the state as Error, or as Idle after a user
                        // cancel, so no report is built.
                        error = true;
                    }

                    //結果情報を作成
                    if (!error)
                    {
                        CreateSystemCheckReport();
                        //おわり
                        NotifyPdaError(CODE_SUCCESS_SYSTEM_CHECK, null);
                    }

                    // 異常中止以外は待機状態に戻す
                    if (_systemCheckRunState != EnumSystemCheckState.Error)
                        _systemCheckRunState = EnumSystemCheckState.Idle;

                    // Cleared last, so IsBusy and KeyLock stay true until the state has settled.
                    _systemCheckRunning = false;
                }
            }
        }

        /// <summary>
        /// レポートを取得する。
        /// </summary>
        /// <returns>エラー発生時: false, 正常終了: true</returns>
        private bool GetVPReport()
        {
            // 通信チェック
            if (!_pdaDevice.Opened)
            {
                // No diagnostic is attempted on a closed device, and the abort is reported at
                // once.
                _systemCheckRunState = EnumSystemCheckState.Error;
                // VPレポートエラー発行
                NotifyPdaError(CODE_ABORT_SYSTEM_CHECK, null);

                return false;
            }

            int err = 0;

            bool isFullCheck;
            int timeout;
            // Timeouts are in ms and are measured from after the start and settle sleeps, not from
            // when the check was requested.
            if (_systemCheck.Mode == EnumSystemCheckMode.StrictCheck)
            {
                isFullCheck = true;
                timeout = 300000;
            }
            else
            {
                isFullCheck = false;
                timeout = 60000;
            }

            // スペクトラムモニターを中止する（診断メソッド実行中はモニター不可能なため）
            SuspendSpectrumMonitor();

            // 診断メソッド実行
            if (isFullCheck)
            {
                Thread.Sleep(1000);
                // Only a strict check starts the device diagnostic. A quick check just waits for
                // the device to reach standby and then reads its report.
                err = StartSystemCheck();
                if (err != 0)
                {
                    _systemCheckRunState = EnumSystemCheckState.Error;
                    NotifyPdaError(CODE_ABORT_SYSTEM_CHECK, null);

                    // スペクトラムモニターを戻す
                    _needsResumeSpectrumMonitor = true;

                    return false;
                }
            }
            else
            {
                // クイックの場合自動診断メソッドは実施しない
            }
            Thread.Sleep(1000);

            // 診断時間の計測開始
            int tickCount = Environment.TickCount & Int32.MaxValue;

            //キャンセルフラグ
            bool isCancel = false;
            // Ends when status shows standby, when the cancel event arrives within a 500 ms wait,
            // or when the timeout passes. Status is refreshed by the monitor thread, not here.
            for (; ; )
            {
                // 自己診断完了まで待機
                if (_pdaStatus.Action == ACTION_STANDBY)
                    break;

                // 500msタイムアウトしたキャンセルイベント発行を確認
                if (_systemCheckCancelEvent.WaitOne(500))
                {
                    // The event comes either from CancelSystemCheck or from AbortSystemCheck.
                    // AbortSystemCheck sets Error before signalling, which tells the two apart.
                    isCancel = true;
                    // 異常による中止
                    if (_systemCheckRunState == EnumSystemCheckState.Error)
                    {
                        NotifyPdaError(CODE_ABORT_SYSTEM_CHECK, null);
                        break;
                    }

                    // ユーザの中止
                    NotifyPdaError(CODE_CANCEL_SYSTEM_CHECK, null);
                    break;
                }
                else
                {
                    // タイムアウト時間を過ぎても自己診断が終了しなければ中止とみなす
                    int timeDiff = Environment.TickCount & Int32.MaxValue;
                    // Elapsed time with one counter wrap, as in GetSystemCheckProgress.
                    int elapsedTime = timeDiff >= tickCount ? timeDiff - tickCount : int.MaxValue - tickCount + timeDiff;
                    if (elapsedTime > timeout)
                    {
                        _systemCheckRunState = EnumSystemCheckState.Error;
                        isCancel = true;
                        NotifyPdaError(CODE_ABORT_SYSTEM_CHECK, null);
                        break;
                    }
                }
            }

            if (isCancel)
            {
                // 診断を停止する
                bool isAborting = (_systemCheckRunState == EnumSystemCheckState.Error);
                // The state is Stopping while the device is told to stop. An AbortSystemCheck
                // arriving now turns it into Error, which ends the wait below.
                _systemCheckRunState = EnumSystemCheckState.Stopping;
                lock (_pdaDevice)
                {
                    err = _pdaCommand.StopSystemCheck();
                }
                if (err == 0)
                {
                    Thread.Sleep(1000);

                    // 機器が待機状態に戻るか、中止になるまで待つ
                    for (; ; )
                    {
                        // The wait uses the original start time, so after a timeout abort it gives
                        // up on the next pass. For example, a quick check cancelled at 50 s gets
                        // about 10 s more to stop.
                        if ((_systemCheckRunState == EnumSystemCheckState.Error) || (_pdaStatus.Action == ACTION_STANDBY))
                        {
                            break;
                        }

                        int timeDiff = Environment.TickCount & Int32.MaxValue;
                        int timeAbs = timeDiff >= tickCount ? timeDiff - tickCount : int.MaxValue - tickCount + timeDiff;
                        if (timeAbs > timeout)
                            _systemCheckRunState = EnumSystemCheckState.Error;

                        Thread.Sleep(500);
                    }
                }
                else
                {
                    // NG 診断停止できない
                    _systemCheckRunState = EnumSystemCheckState.Error;
                }

                // Only a user cancel whose stop finished cleanly returns to Idle. Every other path
                // ends in Error.
                if ((!isAborting) && (_systemCheckRunState == EnumSystemCheckState.Stopping))
                {
                    // ユーザーが診断を中止した場合
                    _systemCheckRunState = EnumSystemCheckState.Idle;
                }
                else
                {
                    _systemCheckRunState = EnumSystemCheckState.Error;
                }

                // スペクトラムモニターを戻す
                _needsResumeSpectrumMonitor = true;

                return false;
            }

            // チェック結果の通報準備.
            if (err == 0)
            {
                lock (_pdaDevice)
                {
                    // Asks the device to prepare its report before the lines are read one by one.
                    err = _pdaCommand.PrepareSystemCheckReport();
                }
            }
            if (err == 0)
            {
                // チェック結果の通知.
                Thread.Sleep(500);
                string[] report;
                err = GetSystemCheckReport(out report);
                if (err == 0)
                {
                    // 自己診断用に格式変換
                    CreateSystemCheckResult(report);
                }
            }

            // スペクトラムモニターを戻す
            _needsResumeSpectrumMonitor = true;

            return err == 0;
        }

        /// <summary>
        /// Keeps each line type only when ReportType has its flag. Electrical lines need UnitCheck,
        /// optical lines Detail, photometric lines Consume, logs Log and wavelength lines
        /// WaveCheck, while model, date, serial, ROM and flow cell lines are always kept. With
        /// UnitCheck and Log only, optical and wavelength lines are dropped.
        /// </summary>
        private void CreateSystemCheckResult(string[] report)
        {
            FlagSystemCheckReportType type = _systemCheck.ReportType;

            //結果情報部
            SystemCheckResult result = new SystemCheckResult();
            // Set to "-" while the unit ID is set to an empty string at the end.
            result.Info.LinkAddress = "-";

            //チェック項目
            List<SystemCheckResultItem> resultItemList = new List<SystemCheckResultItem>();

            // 波長合わせ用一時項目.
            WavelengthCheckData wavelengthDataD2 = null;
            WavelengthCheckData wavelengthDataW = null;
            List<WavelengthCheckData> wavelengthDataList = new List<WavelengthCheckData>();
            List<WavelengthCheckItem> wavelengthItemsD2H0 = new List<WavelengthCheckItem>();
            List<WavelengthCheckItem> wavelengthItemsD2D2 = new List<WavelengthCheckItem>();
            List<WavelengthCheckItem> wavelengthItemsWWsTh = new List<WavelengthCheckItem>();
            List<WavelengthCheckItem> wavelengthItemsWWsSh = new List<WavelengthCheckItem>();

            // 一時ログ.
            List<SystemCheckResultLogItem> maintenanceLog = new List<SystemCheckResultLogItem>();
            List<SystemCheckResultLogItem> operationLog = new List<SystemCheckResultLogItem>();
            List<SystemCheckResultLogItem> errorLog = new List<SystemCheckResultLogItem>();

            // 一時情報
            List<SystemCheckResultInfoItem> modelInfo = new List<SystemCheckResultInfoItem>();

            for (int i = 0; i < report.Length; i++)
            {
                //行の項目解析
                VPReport.VPReportItem item;
                int itemType = VPReport.ParseLine_PDA(report[i], out item);

                switch (itemType)
                {
                    case LINE_SYS_ELECTRIC://電気系
                        if ((type & FlagSystemCheckReportType.UnitCheck) == FlagSystemCheckReportType.UnitCheck)
                        {
                            SystemCheckResultItem resultItem = new SystemCheckResultItem();
                            resultItem.Key = item.Key;
                            resultItem.Name = item.Name;
                            resultItem.DateChecked = item.Date;
                            resultItem.ResultValue = item.Value;
                            resultItem.CriterionValue = item.Criterion;
                            resultItem.Percentage = item.Percentage;
                            resultItem.Result = item.Result;
                            resultItemList.Add(resultItem);
                        }
                        break;
                    case LINE_SYS_OPTICAL://光学系
                        if ((type & FlagSystemCheckReportType.Detail) == FlagSystemCheckReportType.Detail)
                        {
                            SystemCheckResultItem resultItem = new SystemCheckResultItem();
                            resultItem.Key = item.Key;
                            resultItem.Name = item.Name;
                            resultItem.DateChecked = item.Date;
                            resultItem.ResultValue = item.Value;
                            resultItem.CriterionValue = item.Criterion;
                            resultItem.Percentage = item.Percentage;
                            resultItem.Result = item.Result;
                            resultItemList.Add(resultItem);
                        }
                        break;
                    case LINE_SYS_PHOTO://測光系
                        if ((type & FlagSystemCheckReportType.Consume) == FlagSystemCheckReportType.Consume)
                        {
                            SystemCheckResultItem resultItem = new SystemCheckResultItem();
                            resultItem.Key = item.Key;
                            resultItem.Name = item.Name;
                            resultItem.DateChecked = item.Date;
                            resultItem.ResultValue = item.Value;
                            resultItem.CriterionValue = item.Criterion;
                            resultItem.Percentage = item.Percentage;
                            resultItem.Result = item.Result;
                            resultItemList.Add(resultItem);
                        }
                        break;
                    case LINE_MODEL_NO: // 形式
                        result.Info.Model = item.Value;
                        break;
                    case LINE_TEST_DATE: // 自己診断日時
                        result.Info.DateChecked = item.Value;
                        break;
                    case LINE_SERIAL_NO://製造番号
                        result.Info.SerialNumber = item.Value;
                        break;
                    case LINE_ROM_VER://ROMバージョン
                        result.Info.ROMVersion = item.Value;
                        break;
                    case LINE_FLOWCELL:
                        SystemCheckResultInfoItem flowCellItem = new SystemCheckResultInfoItem();
                        flowCellItem.Key = item.Key;
                        flowCellItem.Name = item.Name;
                        flowCellItem.Value = item.Value;
                        modelInfo.Add(flowCellItem);
                        break;
                    case LINE_MAINTENANCE_LOG://メンテナンスログ
                        if ((type & FlagSystemCheckReportType.Log) == FlagSystemCheckReportType.Log)
                        {
                            SystemCheckResultLogItem logItem = new SystemCheckResultLogItem();
                            logItem.Date = item.Date;
                            logItem.Message = item.Value;
                            maintenanceLog.Add(logItem);
                        }
                        break;
                    case LINE_OPERATION_LOG://動作ログ
                        if ((type & FlagSystemCheckReportType.Log) == FlagSystemCheckReportType.Log)
                        {
                            SystemCheckResultLogItem logItem = new SystemCheckResultLogItem();
                            logItem.Date = item.Date;
                            logItem.Message = item.Value;
                            operationLog.Add(logItem);
                        }
                        break;
                    case LINE_ERROR_LOG://エラーログ
                        if ((type & FlagSystemCheckReportType.Log) == FlagSystemCheckReportType.Log)
                        {
                            SystemCheckResultLogItem logItem = new SystemCheckResultLogItem();
                            logItem.Date = item.Date;
                            logItem.Message = item.Value;
                            errorLog.Add(logItem);
                        }
                        break;
                    case LINE_WAVELENGTH:
                        if ((type & FlagSystemCheckReportType.WaveCheck) == FlagSystemCheckReportType.WaveCheck)
                        {
                            SystemCheckResultItem resultItem = new SystemCheckResultItem();
                            resultItem.Key = item.Key;
                            resultItem.Name = item.Name;
                            resultItem.DateChecked = item.Date;
                            resultItem.Result = item.Result;
                            resultItemList.Add(resultItem);

                            // The header line creates both wavelength groups. Detail lines are
                            // collected into four lists, and a group is kept only if the header
                            // was seen and at least one of its lists has items.
                            wavelengthDataD2 = new WavelengthCheckData();
                            wavelengthDataD2.Title = Resources.VPReport.WaveCheck_DataTitle_D2;
                            wavelengthDataD2.Unit = Resources.VPReport.WaveCheck_DataUnit;

                            wavelengthDataW = new WavelengthCheckData();
                            wavelengthDataW.Title = Resources.VPReport.WaveCheck_DataTitle_Ho;
                            wavelengthDataW.Unit = Resources.VPReport.WaveCheck_DataUnit_Abs;
                        }
                        break;
                    case LINE_WAVELENGTH_UVD2H0:
                        if ((type & FlagSystemCheckReportType.WaveCheck) == FlagSystemCheckReportType.WaveCheck)
                        {
                            // D2(245nm) ゼロ次光とD2(656nm) ゼロ次光
                            WavelengthCheckItem checkItem = new WavelengthCheckItem();
                            checkItem.Name = item.Name;
                            checkItem.ResultValue = item.Value;
                            wavelengthItemsD2H0.Add(checkItem);
                        }
                        break;
                    case LINE_WAVELENGTH_UVD2D2:
                        if ((type & FlagSystemCheckReportType.WaveCheck) == FlagSystemCheckReportType.WaveCheck)
                        {
                            // D2(245nm) ゼロ次光と660nm(W)
                            WavelengthCheckItem checkItem = new WavelengthCheckItem();
                            checkItem.Name = item.Name;
                            checkItem.ResultValue = item.Value;
                            wavelengthItemsD2D2.Add(checkItem);
                        }
                        break;
                    case LINE_WAVELENGTH_W0SSTH:
                        if ((type & FlagSystemCheckReportType.WaveCheck) == FlagSystemCheckReportType.WaveCheck)
                        {
                            // Hoゼロ次光とTH-Hoスペクトル
                            WavelengthCheckItem checkItem = new WavelengthCheckItem();
                            checkItem.Name = item.Name;
                            checkItem.ResultValue = item.Value;
                            wavelengthItemsWWsTh.Add(checkItem);
                        }
                        break;
                    case LINE_WAVELENGTH_W0SSSH:
                        {
                            if ((type & FlagSystemCheckReportType.WaveCheck) == FlagSystemCheckReportType.WaveCheck)
                            {
                                // Hoゼロ次光とSH-Hoスペクトル
                                WavelengthCheckItem checkItem = new WavelengthCheckItem();
                                checkItem.Name = item.Name;
                                checkItem.ResultValue = item.Value;
                                wavelengthItemsWWsSh.Add(checkItem);
                            }
                            break;
                        }
                    default:
                        break;
                }
            }

            // Check items keep the order in which their lines appear in the report.
            result.CheckItems = resultItemList.ToArray();

            // 機種固有情報
            result.FlowCellInfo = modelInfo.ToArray();

            // 波長合わせ
            // D2,Ho追加(終了).
            if (wavelengthDataD2 != null)
            {
                if (wavelengthItemsD2H0.Count > 0 || wavelengthItemsD2D2.Count > 0)
                {
                    // D2 ゼロ次光と656nmの結果.
                    List<string> datalistD2 = new List<string>();

                    // D2 ゼロ次光と660nmの結果.
                    List<string> datalistD2_2 = new List<string>();

                    foreach (WavelengthCheckItem check in wavelengthItemsD2H0)
                    {
                        datalistD2.Add(check.ResultValue);
                    }

                    foreach (WavelengthCheckItem check in wavelengthItemsD2D2)
                    {
                        datalistD2_2.Add(check.ResultValue);
                    }

                    // 結果からバー長さに変換.
                    List<string> graphD2 = VPReport.GetGraphBar(datalistD2);
                    List<string> graphD2_2 = VPReport.GetGraphBar(datalistD2_2);

                    for (int ii = 0; ii < wavelengthItemsD2H0.Count; ii++)
                    {
                        wavelengthItemsD2H0[ii].Graph = graphD2[ii];
                    }
                    for (int ii = 0; ii < wavelengthItemsD2D2.Count; ii++)
                    {
                        wavelengthItemsD2D2[ii].Graph = graphD2_2[ii];
                    }

                    // D2(245nm) ゼロ次光+D2(656nm) ゼロ次光+D2(245nm) ゼロ次光+660nm(W)
                    wavelengthItemsD2H0.AddRange(wavelengthItemsD2D2);
                    wavelengthDataD2.WavelengthCheckItems = wavelengthItemsD2H0.ToArray();

                    wavelengthDataList.Add(wavelengthDataD2);
                }
            }

            // W追加(終了).
            if (wavelengthDataW != null)
            {
                if (wavelengthItemsWWsTh.Count > 0 || wavelengthItemsWWsSh.Count > 0)
                {
                    // Hoゼロ次光とTH-Hoスペクトルの結果.
                    List<string> datalistWTh = new List<string>();

                    // Hoゼロ次光とSH-Hoスペクトルの結果.
                    List<string> datalistWSh = new List<string>();

                    foreach (WavelengthCheckItem check in wavelengthItemsWWsTh)
                    {
                        datalistWTh.Add(check.ResultValue);
                    }

                    foreach (WavelengthCheckItem check in wavelengthItemsWWsSh)
                    {
                        datalistWSh.Add(check.ResultValue);
                    }

                    // 結果からバー長さに変換.
                    List<string> graphWTh = VPReport.GetGraphBar(datalistWTh);
                    List<string> graphWSh = VPReport.GetGraphBar(datalistWSh);

                    for (int ii = 0; ii < wavelengthItemsWWsTh.Count; ii++)
                    {
                        wavelengthItemsWWsTh[ii].Graph = graphWTh[ii];
                    }
                    for (int ii = 0; ii < wavelengthItemsWWsSh.Count; ii++)
                    {
                        wavelengthItemsWWsSh[ii].Graph = graphWSh[ii];
                    }

                    // Hoゼロ次光(390nm)とTH-Hoスペクトル+ Hoゼロ次光(390nm)とSH-Hoスペクトル
                    wavelengthItemsWWsTh.AddRange(wavelengthItemsWWsSh);
                    wavelengthDataW.WavelengthCheckItems = wavelengthItemsWWsTh.ToArray();
                    wavelengthDataList.Add(wavelengthDataW);
                }
            }

            result.WavelengthCheckDataList = wavelengthDataList.ToArray();

            // ログ.
            if (maintenanceLog.Count > 0) result.MaintenanceLog = maintenanceLog.ToArray();
            // A log is set only when it has entries. Otherwise SystemCheckResult keeps its own
            // default.
            if (operationLog.Count > 0) result.OperationLog = operationLog.ToArray();
            if (errorLog.Count > 0) result.ErrorLog = errorLog.ToArray();

            //機器IDの設定
            result.Info.UnitID = string.Empty;

            // Read by CreateSystemCheckReport right after this on the check thread, and by
            // GetSystemCheckResult once the state is Idle.
            _systemCheck.Result = result;
        }

        /// <summary>
        /// 診断モードを中止する。
        /// </summary>
        private void AbortSystemCheck()
        {
            // Error is set before the signal so that GetVPReport treats it as an abort and not as
            // a user cancel.
            _systemCheckRunState = EnumSystemCheckState.Error;
            _systemCheckCancelEvent.Set();
        }
        private void InitializeSystemCheck()
        {
            _systemCheckRunState = EnumSystemCheckState.Idle;
        }
        /// <summary>
        /// 自己診断を中止する。
        /// </summary>
        private void TerminateSystemCheck()
        {
            // Called from Disconnect. It only signals the check thread and does not wait for it to
            // finish.
            if (IsSystemCheckRunning)
            {
                // 中止のキャンセル イベントを発行する。
                AbortSystemCheck();
            }
        }
        /// <summary>
        /// Builds a summary from the single result. Any item that VPReport.IsFailResult flags makes
        /// it FAIL, so three items with one failing give FAIL. No items at all give PASS.
        /// </summary>
        private void CreateSystemCheckReport()
        {
            SystemCheckReportData report = new SystemCheckReportData();
            List<SystemCheckResult> allResult = new List<SystemCheckResult>();

            bool pass = true;
            string lastDateChecked = string.Empty;

            SystemCheckResult result = _systemCheck.Result;
            if (result != null)
            {
                // 最終実施日時を探す
                if (!string.IsNullOrEmpty(result.Info.DateChecked))
                    lastDateChecked = result.Info.DateChecked;

                foreach (SystemCheckResultItem item in result.CheckItems)
                {
                    if (VPReport.IsFailResult(item.Result))
                    {
                        pass = false;
                    }
                }
                allResult.Add(result);
            }

            // Needs _pdaServerInfo from Connect.
            report.CheckSummary.SystemName = _pdaServerInfo.ServerName;
            report.CheckSummary.DateChecked = lastDateChecked;
            report.CheckSummary.Result = pass ? SystemCheckSummary.RESULT_PASS : SystemCheckSummary.RESULT_FAIL;
            report.CheckResults = allResult.ToArray();

            _systemCheck.Report = report;

            // 前回結果を保持
            _systemCheckLastResult = report.CheckSummary.Result;
            // Kept for LastResult and LastDateChecked, which outlive later failed or cancelled
            // checks.
            _systemCheckLastDateChecked = report.CheckSummary.DateChecked;
        }
        #endregion

        #region ステータス監視
        /// <summary>
        /// Runs on the monitor thread. Lamp hours and status are read under one lock, and the rest
        /// runs only if the status read succeeded. The lamp hour readings are copied whatever their
        /// own results were.
        /// </summary>
        private void CheckStatus()
        {
            if (_pdaDevice.Opened)
            {
                int err;
                uint d2LampOperatingTime;
                uint wLampOperatingTime;
                lock (_pdaDevice)
                {
                    _pdaCommand.GetOperatingTime(OPERATING_TIME_D2LAMP, out d2LampOperatingTime);
                    _pdaCommand.GetOperatingTime(OPERATING_TIME_WLAMP, out wLampOperatingTime);

                    err = _pdaCommand.UpdateStatus(ref _pdaStatus);
                }
                if (err == 0)
                {
                    _pdaMonitorData.D2LampOperatingTime = (int)d2LampOperatingTime;
                    _pdaMonitorData.WLampOperatingTime = (int)wLampOperatingTime;

                    if (_pdaStatus.ErrorFlag != 0)
                    {
                        // Device errors are read only when the local queue is empty, so an
                        // uncleared error is not raised again on every poll.
                        if (_errorQueue.Count == 0)
                        {
                            PdaErrorInfo[] errors = GetError();
                            if (errors != null)
                            {
                                // At-lamp errors are cleared on the device at once. ClearError
                                // also trims the already-empty queue.
                                if (_pdaStatus.ErrorFlag == ERROR_FLAG_AT_LAMP)
                                    ClearError();

                                lock (_errorQueue)
                                {
                                    foreach (PdaErrorInfo err2 in errors)
                                    {
                                        if (err2.ErrLevel >= ERROR_LEVEL_WARNING)
                                            _errorQueue.Enqueue(err2);
                                    }
                                }
                                // Every error read is raised, including those below warning level
                                // that were not queued.
                                NotifyPdaErrors(CODE_DEVICE_ERROR, errors);

                            }
                        }
                    }

                    // Turns status bits into run state. The first start bit begins the trace and a
                    // fresh monitor record interval. A start seen after completion is stopped. A
                    // stop bit counts only after a start.
                    if (_initializedForRun)
                    {
                        // 分析開始フラグ
                        if ((_pdaStatus.StartStopFlag & START_STOP_FLAG_START) != 0)
                        {
                            if (!_analysisCompleted)
                            {
                                if (!_analysisStarted)
                                {
                                    // 最後のスタートエッジ
                                    _analysisStarted = true;
                                    _analysisStopped = false;

                                    _dataBuffer.StartTrace((int)_pdaMethod.SamplingRate);

                                    // モニターデータの記録区間を更新する
                                    _monitorDataBuffer.SetEnd();
                                    _monitorDataBuffer.SetStart();
                                }
                            }
                            else
                            {
                                if (!_analysisStarted)
                                {
                                    _analysisStarted = true;
                                    _analysisStopped = false;

                                    // 取込完了後の開始は分析を停止する
                                    StopAnalysis();
                                }
                            }
                        }
                        if ((_pdaStatus.StartStopFlag & START_STOP_FLAG_STOP) != 0)
                        {
                            // 分析停止フラグ
                            if (_analysisStarted)
                                _analysisStopped = true;
                        }
                        // The abort is consumed once. If no start was seen, start and stop are
                        // both faked and an empty trace is opened, so on the same pass
                        // AcquireBufferData can close it with StopTrace and mark the run complete.
                        if (_analysisAborted)
                        {
                            _analysisAborted = false;
                            if (_analysisStarted)
                            {
                                // 出力完了待ちのため分析停止フラグを立てる
                                _analysisStopped = true;
                            }
                            else
                            {
                                // 分析開始前にAbortになった場合、分析開始フラグが立たない
                                _analysisStarted = true;
                                _analysisStopped = true;

                                // 念のためバッファ
                                _dataBuffer.StartTrace((int)_pdaMethod.SamplingRate);
                            }
                        }
                    }

                    // スペクトルモニター中断後の待機状態を確認
                    if (_needsActionReady && _pdaStatus.Action == ACTION_STANDBY)
                    {
                        // This ends IsWaitingStatus for a suspend once the device has reached
                        // standby.
                        _needsActionReady = false;
                    }

                    if (MonitorDataReceived != null)
                        MonitorDataReceived();
                }
            }
        }
        #endregion

        #region メソッド受信
        /// <summary>
        /// Uploads a pending method unless the device reports analysis suspended. A failed upload
        /// leaves the flag set, so the next cycle tries again.
        /// </summary>
        private void CheckMethod()
        {
            if (_pdaDevice.Opened)
            {
                int err;
                bool needsReceiveMethod = false;

                // 待機状態
                if (_needsUpdateMethod && !IsMethodBusy)
                {

                    err = UploadMethod();
                    if (err == 0)
                    {
                        // バッファのSlit更新
                        _dataBuffer.SlitWidth = _pdaMethod.SlitWidth;

                        // The event is raised only after _pdaMethod and the buffer's slit width
                        // already hold the uploaded values.
                        needsReceiveMethod = true;
                    }
                }

                if (needsReceiveMethod && MethodDataReceived != null)
                    MethodDataReceived();
            }
        }

        private bool IsMethodBusy
        {
            get
            {
                if (_pdaStatus.Action == ACTION_ANALYZE_SUSPENDED)
                    return true;

                return false;
            }
        }
        #endregion

        #region スペクトル モニター
        /// <summary>
        /// Resumes only when asked to and when no sequence or run is active, the device is idle in
        /// standby and no method is pending.
        /// </summary>
        private void CheckSpectrumMonitor()
        {
            if (_pdaDevice.Opened)
            {
                // 再開要求が出ているときにリジュームを試す
                if (_needsResumeSpectrumMonitor && !_sequenceRunning && !_initializedForRun)
                {
                    if (_pdaStatus.ExecCommand == EXEC_COMMAND_STANDBY &&
                        _pdaStatus.Action == ACTION_STANDBY &&
                        !_needsUpdateMethod)// まだローカルのメソッドが反映されていなければ再開しない
                    {
                        // Resume itself downloads a method, which sets _needsUpdateMethod again,
                        // so the next cycle's CheckMethod confirms it.
                        ResumeSpectrumMonitor();
                        // The request stays set unless the monitor is Running, so a Resume that
                        // could not act is tried again on the next cycle.
                        if (_spectrumMonitor.State == EnumSpectrumMonitorStates.Running)
                            _needsResumeSpectrumMonitor = false;
                    }
                }
            }
        }

        /// <summary>
        /// Spectrum Monitorを開始する。
        /// </summary>
        private void StartSpectrumMonitor()
        {
            lock (_spectrumMonitor)
            {
                // Only a Stoped monitor starts. A Suspended one has to go through
                // ResumeSpectrumMonitor instead.
                if (_spectrumMonitor.State == EnumSpectrumMonitorStates.Stoped)
                {
                    // 機器の停止時間設定解除
                    PdaMethod_BELRARO method = GetLastMethod();
                    method.StopTime = -1;
                    DownloadMethod(method);

                    StartDataBuffering();

                    _spectrumMonitor.State = EnumSpectrumMonitorStates.Running;
                }
            }
        }

        /// <summary>
        /// スペクトルモニターを停止する。
        /// </summary>
        private void StopSpectrumMonitor()
        {
            lock (_spectrumMonitor)
            {
                if (_spectrumMonitor.State == EnumSpectrumMonitorStates.Running)
                {
                    // A Suspended monitor already stopped buffering, so only a Running one sends
                    // StopAnalysis. The state ends as Stoped either way.
                    StopDataBuffering();
                }

                _spectrumMonitor.State = EnumSpectrumMonitorStates.Stoped;
            }
        }

        /// <summary>
        /// Spectrum Monitorを中断する。実行フラグを維持したまま、バッファリングを一時停止する。
        /// </summary>
        private void SuspendSpectrumMonitor()
        {
            lock (_spectrumMonitor)
            {
                if (_spectrumMonitor.State == EnumSpectrumMonitorStates.Running)
                {
                    StopDataBuffering();
                    // IsWaitingStatus stays true until CheckStatus sees standby after this stop.
                    _needsActionReady = true;

                    _spectrumMonitor.State = EnumSpectrumMonitorStates.Suspended;
                }
            }
        }

        /// <summary>
        /// Spectrum Monitorを再開する。中断中ならデータの記録を再開する。
        /// </summary>
        private void ResumeSpectrumMonitor()
        {
            lock (_spectrumMonitor)
            {
                if (_spectrumMonitor.State == EnumSpectrumMonitorStates.Suspended)
                {
                    // 機器の停止時間設定解除
                    PdaMethod_BELRARO method = GetLastMethod();
                    method.StopTime = -1;
                    DownloadMethod(method);

                    StartDataBuffering();

                    _spectrumMonitor.State = EnumSpectrumMonitorStates.Running;
                }
            }
        }

        /// <summary>
        /// データ記録を開始する。
        /// </summary>
        private void StartDataBuffering()
        {
            lock (_acqData)
            {
                // The _acqData lock keeps this from running while AcquireBufferData is draining
                // spectra.
                int err = StartAnalysis();
                if (err == 0)
                    _acquisitionRunning = true;
            }
        }

        /// <summary>
        /// データ記録を停止する。
        /// </summary>
        private void StopDataBuffering()
        {
            lock (_acqData)
            {
                StopAnalysis();
            }
        }

        /// <summary>
        /// データ収集する。
        /// </summary>
        private void AcquireBufferData()
        {
            lock (_acqData)
            {
                // The count comes from this cycle's status. A zero count is the only point at
                // which a stopped run can be marked complete, so completion waits until the device
                // has nothing left to send.
                int num = _pdaStatus.AbsDataNum;
                if (num == 0)
                {
                    // 分析を停止した場合
                    if (_initializedForRun && !_analysisCompleted && _analysisStopped)
                    {
                        // 分析データ取込完了
                        _dataBuffer.StopTrace();
                        // 分析のデータ取得は完了しているので、監視処理に戻す
                        _analysisCompleted = true;
                        _needsResumeSpectrumMonitor = true; // 分析完了に応じてモニター再開
                    }
                    return;
                }

                // 一度のコマンドで取得するスペクトル数は最大5とする
                while (num > 0)
                {
                    int err;
                    // Spectra are fetched in batches of at most five. A count of 12 is read as 5,
                    // 5 and 2.
                    int n = num > 5 ? 5 : num;
                    int count = 0;

                    lock (_pdaDevice)
                    {
                        err = _pdaCommand.GetSpectrum(n, _pdaBuffer);
                    }
                    if (err == 0)
                        count = _pdaBuffer.DataNum;
                    // An error or a short batch stops the drain. The rest is picked up on a later
                    // cycle from the fresh count.
                    if (err == 0 && count > 0 && count == n)
                    {
                        // Spectra that arrive while neither monitor acquisition nor a run is
                        // active are read and discarded, which still empties the device buffer.
                        if (_acquisitionRunning || _analysisStarted)
                        {
                            _dataBuffer.SetData(_pdaBuffer);
                        }
                        // データが取得できたら残りを更新
                        num -= count;
                    }
                    else
                    {
                        break;
                    }
                }

                // モニターデータ更新
                _dataBuffer.UpdateMonitorData();
            }
        }
        #endregion

        #region メソッド設定
        /// <summary>
        /// A pending method always counts as different. Otherwise fields are compared one by one
        /// against the uploaded method, and StopTime is not compared. CellTemp 40 against 35
        /// returns true.
        /// </summary>
        private bool NeedsDownloadMethod(PdaMethod_BELRARO method)
        {
            // メソッドが反映されていない場合
            if (_needsUpdateMethod)
                return true;

            PdaMethod_BELRARO currentMethod = GetMethod();

            if (currentMethod.MeasureMode != method.MeasureMode)
                return true;
            if (currentMethod.SlitWidth != method.SlitWidth)
                return true;
            if (currentMethod.CellTemp != method.CellTemp)
                return true;
            if (currentMethod.LampSwitch != method.LampSwitch)
                return true;
            if (currentMethod.Response != method.Response)
                return true;
            if (currentMethod.SamplingRate != method.SamplingRate)
                return true;
            if (currentMethod.AnalogRefSw != method.AnalogRefSw)
                return true;


            if (currentMethod.AnalogRefWave != method.AnalogRefWave)
                return true;
            if (currentMethod.AnalogRefBand != method.AnalogRefBand)
                return true;
            if (currentMethod.DigitalPolarity != method.DigitalPolarity)
                return true;
            if (currentMethod.StraySw != method.StraySw)
                return true;

            if (currentMethod.PCWaveStart != method.PCWaveStart)
                return true;
            if (currentMethod.PCWaveEnd != method.PCWaveEnd)
                return true;

            if (currentMethod.StatusLog != method.StatusLog)
                return true;

            // Compares array entries 0 to 3, so both methods' analog arrays need at least four
            // entries.
            for (int i = 0; i < ANALOG_CHANNEL_COUNT; i++)
            {
                if (currentMethod.AnalogMode[i] != method.AnalogMode[i])
                    return true;

                if (currentMethod.AnalogPolarity[i] != method.AnalogPolarity[i])
                    return true;

                if (currentMethod.AnalogRange[i] != method.AnalogRange[i])
                    return true;

                if (currentMethod.AnalogWaveCenter[i] != method.AnalogWaveCenter[i])
                    return true;

                if (currentMethod.AnalogBand[i] != method.AnalogBand[i])
                    return true;

                if (currentMethod.AnalogWaveStart[i] != method.AnalogWaveStart[i])
                    return true;

                if (currentMethod.AnalogWaveEnd[i] != method.AnalogWaveEnd[i])
                    return true;

                if (currentMethod.AnalogMaxPlotBand[i] != method.AnalogMaxPlotBand[i])
                    return true;
            }

            return false;
        }
        #endregion

        #region コミュニケーションエラー発行
        /// <summary>
        /// コミュニケーションエラー発行スレッド。
        /// </summary>
        private void CommErrorThreadProc()
        {
            while (true)
            {
                try
                {
                    // One wake can deliver several codes, because all codes queued before the
                    // thread runs are drained together.
                    _commErrorThreadEvent.WaitOne();
                }
                catch (Exception)
                {
                    // スレッドを強制終了する
                    break;
                }

                // The queue is copied under the lock and the handlers run outside it, so a slow
                // handler does not block NotifyCommError.
                List<int> codes = new List<int>();
                lock (_commErrorQueue)
                {
                    while (_commErrorQueue.Count > 0)
                    {
                        codes.Add(_commErrorQueue.Dequeue());
                    }
                }

                // コミュニケーションエラーコールバック。
                foreach (int code in codes)
                {
                    if (CommErrorEvent != null)
                    {
                        // A handler's exception is dropped for that code only, and the remaining
                        // codes are still raised.
                        try
                        {
                            CommErrorEvent(code);
                        }
                        catch (Exception)
                        {
                            // アプリケーションが解放済みの可能性があるので、
                            // 例外処理を入れておく
                        }
                    }
                }
            }
        }
        /// <summary>
        /// コミュニケーションエラーを通知する。
        /// </summary>
        /// <param name="code">エラーコード</param>
        private void NotifyCommError(int code)
        {
            lock (_commErrorQueue)
            {
                // Queued under the lock before the signal, so the thread never wakes to an empty
                // queue for this code.
                _commErrorQueue.Enqueue(code);
            }
            _commErrorThreadEvent.Set();
        }
        /// <summary>
        /// コミュニケーションエラーのコールバック
        /// </summary>
        /// <param name="code">エラーコード</param>
        private void OnDeviceCommError(int code)
        {
            // Disconnect runs first so that Connected is already false when the application gets
            // the event.
            Disconnect();
            NotifyCommError(code);
        }
        #endregion

        #region エラー発行
        /// <summary>
        /// エラー発行スレッド。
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
                    // スレッドを強制終了する
                    break;
                }

                // Drained in the same way as the comm-error queue. All items queued before the
                // wake are raised in order, outside the lock.
                List<PdaErrorQueueItem> errList = new List<PdaErrorQueueItem>();
                lock (_pdaErrorQueue)
                {
                    while (_pdaErrorQueue.Count > 0)
                    {
                        errList.Add(_pdaErrorQueue.Dequeue());
                    }
                }

                // PdaErrorイベント発行。
                foreach (PdaErrorQueueItem err in errList)
                {
                    if (ErrorEvent != null)
                    {
                        try
                        {
                            ErrorEvent(err.Code, err.Err);
                        }
                        catch (Exception)
                        {
                            // アプリケーションが解放済みの可能性があるので、
                            // 例外処理を入れておく
                        }
                    }
                }
            }
        }
        /// <summary>
        /// エラー状態を通知する。
        /// </summary>
        /// <param name="code">エラーコード</param>
        /// <param name="pdaError">エラー内容</param>
        private void NotifyPdaError(int code, PdaErrorInfo pdaError)
        {
            // エラー発生時,実行中のSystemCheckは中断する
            if (CbmError.IsError(code))
            {
                // An error-class code aborts a running system check before it is queued.
                if (IsSystemCheckRunning)
                    AbortSystemCheck();
            }

            PdaErrorQueueItem item = new PdaErrorQueueItem();
            item.Code = code;
            item.Err = pdaError;
            lock (_pdaErrorQueue)
            {
                _pdaErrorQueue.Enqueue(item);
            }
            _pdaErrorThreadEvent.Set();
        }
        /// <summary>
        /// エラー状態を通知する。
        /// </summary>
        /// <param name="code">エラーコード</param>
        /// <param name="errors">エラー内容</param>
        private void NotifyPdaErrors(int code, PdaErrorInfo[] errors)
        {
            // エラー発生時,実行中のSystemCheckは中断する
            if (CbmError.IsError(code))
            {
                if (IsSystemCheckRunning)
                    AbortSystemCheck();
            }

            // Each error gets the same code, and the thread is woken once after all of them are
            // queued. errors must not be null.
            foreach (PdaErrorInfo err in errors)
            {
                PdaErrorQueueItem item = new PdaErrorQueueItem();
                item.Code = code;
                item.Err = err;
                lock (_pdaErrorQueue)
                {
                    _pdaErrorQueue.Enqueue(item);
                }
            }
            _pdaErrorThreadEvent.Set();
        }
        #endregion

        /// <summary>
        /// システムチェック実行状態
        /// </summary>
        internal EnumSystemCheckState SystemCheckRunState { get { return Connected ? _systemCheckRunState : EnumSystemCheckState.Idle; } }
        /// <summary>
        /// システムチェック 前回結果
        /// </summary>
        internal string SystemCheckLastResult { get { return _systemCheckLastResult; } }
        /// <summary>
        /// システムチェック 前回実施日
        /// </summary>
        internal string SystemCheckLastDateChecked { get { return _systemCheckLastDateChecked; } }
        internal SystemCheckReportData GetSystemCheckReport()
        {
            // Available only while Idle. After a user cancel it is the report from the last
            // completed check.
            if (_systemCheckRunState == EnumSystemCheckState.Idle)
                return _systemCheck.Report;

            return null;
        }
        internal SystemCheckTimeTable GetSystemCheckTimeTable()
        {
            if (IsSystemCheckRunning)
            {
                // A clone is returned while a check is running, so callers cannot change the
                // components array the check uses.
                SystemCheckTimeTable m_systemCheckTimeTable = new SystemCheckTimeTable() { Components = _systemCheck.CheckComponents };
                return (SystemCheckTimeTable)m_systemCheckTimeTable.Clone();
            }

            return null;
        }
    }
#pragma warning restore 1591
}
