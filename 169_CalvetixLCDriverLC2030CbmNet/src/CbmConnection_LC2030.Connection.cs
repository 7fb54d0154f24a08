/*
 * Drives the LC-2030 controller over a CBM link: connecting, uploading and downloading parameter
 * files, starting and stopping runs, and queuing system checks and auto purges. The constructor
 * builds every parameter block and starts the background worker threads. Connect must succeed
 * before most other calls do anything, because they return early while the device is closed.
 * Device I/O from the public methods is serialized by locking on _cbmDevice. Data buffering locks
 * _acqData before _cbmDevice. System check and auto purge requests only set flags and signal
 * AutoResetEvents, and their threads do the actual work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.CbmNet {
    public partial class CbmConnection_LC2030 : ICbmConnection_LC2030 {

        /// <summary>
        /// Cleared at the start of every Connect, so key information from an earlier connection
        /// never carries over.
        /// </summary>
        string _connectKeyInfo = "";

        #region コンストラクタ  
        /// <summary>
        /// Starts disconnected, with no waiting rack, overlap ID 65535 and a monitor period of 1000
        /// ms. It creates six background threads (system check, auto purge, shutdown, comm error,
        /// CBM error, key operation) at once, so they exist before the first Connect. The status
        /// monitor thread is started only by Connect.
        /// </summary>
        public CbmConnection_LC2030() {
            _connected = false;
            _errorStatus = 0;
            _notReadyStatus = 0;

            _waitRackNo = -1;
            _waitRackCode = -1;
            _injectionID = 0;

            _overlapID = 65535;
            _overlapTableDownloaded = false;

            _nextSilTbl = null;
            _previewRun = false;
            // The twelve local table slots start at -1, not 0.
            _localTable = new int[12];
            for (int i = 0; i < 12; i++) {
                _localTable[i] = -1;
            }

            _keyLock = false;

            _address = string.Empty;

            _monitorCycle = 1000;

            // 諸設定の初期化
            _componentConfig = new ComponentConfig();
            _installed_Analog = new bool[2];

            _pumpMode = EnumSolventDeliveryMode.ISO;
            _pressureUnit = EnumPressureUnit.Unit_MPa;
            _ctoSel = new bool[4];

            // データ定義の初期化
            _wsaProt = new WSAProtNET();
            _cbmDevice = new CBMDevice(false);
            _cbmCommand = new CBMCommand(_cbmDevice);
            _cbmFile = new CBMFile(_cbmDevice);

            _lenv = new LENV_LC2030();
            _lcnf = new LCNF();
            _auxCnf = new CbmAuxConfig();
            _lmon = new LMON();
            _lpar = new LPAR();
            _ltbl = new LTBL();
            _silPar = new LTBL();
            _prgList = new List<ProgramPair>();

            // _lprp, _lvpr and _llog are allocated here, but their elements are left null.
            _lprp = new LPRP[20];
            _lchk = new LCHK();
            _lvpr = new LVPR[13];
            _llog = new LLOG[4];
            _lpif = new LPIF();

            // Eleven channels share one index across _lbuf, _dataBuffer, _bufUse, _bufRunning,
            // _smpRate and _acqEndTime. The LBUF.INDEX_MONITOR channel is buffered through
            // _stLogBuffer rather than _dataBuffer.
            _lbuf = new LBUF[11];
            _dataBuffer = new ADBuf[11];
            _bufUse = new bool[11];
            _bufRunning = new bool[11];
            _smpRate = new int[11];
            _acqEndTime = new int[11];

            for (int i = 0; i < 11; i++) {
                _lbuf[i] = new LBUF();
                _dataBuffer[i] = new ADBuf();
                _bufUse[i] = false;
                _bufRunning[i] = false;
                _smpRate[i] = (i == 6 ? 1000 : FLOWPROGRAM_START_INDEX);
                // Initial acquisition end time for each channel. StartDataBuffering passes it to
                // ADBuf.Reset for non-preview runs.
                _acqEndTime[i] = 3;
            }

            _lbufSt = new LBufSt();
            _lbufSt.Level = 0;
            _lbufSt.PressureUnit = _pressureUnit;
            _stLogBuffer = new ADBufSt();

            _monitorDataBuffer = new MDBufMon();

            // ステータスモニタを初期化
            _monitorThread = null;
            _stopMonitorThreadEvent = null;
            _monitorTimerEvent = null;
            _monitorCycle = 1000;
            _monitorThreadRunning = false;

            // データ回収の初期化
            _acqData = new AcqData();
            _acquisitionRunning = false;
            _stopTime = 1;

            _systemCheckRunState = EnumSystemCheckState.Idle;
            _systemCheckRunning = false;
            _systemCheck = new CbmSystemCheck(this);
            _systemCheckStartEvent = new AutoResetEvent(false);
            _systemCheckCancelEvent = new AutoResetEvent(false);
            // Background threads do not keep the process alive at exit. Terminate aborts them
            // explicitly.
            _systemCheckThread = new Thread(new ThreadStart(SystemCheckThreadProc));
            _systemCheckThread.IsBackground = true;
            _systemCheckThread.Start();

            _autoPurge = new CbmAutoPurge(this);
            _autoPurgeCancelQueue = new System.Collections.Generic.Queue<int>();
            _autoPurgeStartEvent = new AutoResetEvent(false);
            _autoPurgeCancelEvent = new AutoResetEvent(false);
            _autoPurgeThread = new Thread(new ThreadStart(AutoPurgeThreadProc));
            _autoPurgeThread.IsBackground = true;
            _autoPurgeThread.Start();

            _shutdownEvent = new AutoResetEvent(false);
            _shutdownThread = new Thread(new ThreadStart(ShutdownThreadProc));
            _shutdownThread.IsBackground = true;
            _shutdownThread.Start();

            _commErrorQueue = new Queue<int>();
            _commErrorThreadEvent = new AutoResetEvent(false);
            _commErrorThread = new Thread(CommErrorThreadProc);
            _commErrorThread.IsBackground = true;
            _commErrorThread.Start();

            // Subscribed after the comm error thread has started, so the handler always has a
            // running consumer for _commErrorQueue.
            _cbmDevice.CommErrorEvent += new CbmCommErrorEventHandler(OnCbmCommError);

            _cbmErrorQueue = new Queue<CbmErrorQueueItem>();
            _cbmErrorThreadEvent = new AutoResetEvent(false);
            _cbmErrorThread = new Thread(CbmErrorThreadProc);
            _cbmErrorThread.IsBackground = true;
            _cbmErrorThread.Start();

            _cbmKeyOperationQueue = new Queue<LCEvent>();
            _cbmKeyOperationThreadEvent = new AutoResetEvent(false);
            _cbmKeyOperationThread = new Thread(CbmKeyOperationThreadProc);
            _cbmKeyOperationThread.IsBackground = true;
            _cbmKeyOperationThread.Start();
        }

        #endregion

        #region デストラクタ  
        /// <summary>
        /// The finalizer runs Dispose with false, which marks a call that does not come from user
        /// code.
        /// </summary>
        ~CbmConnection_LC2030() {
            Dispose(false);
        }
        #endregion

        /// <summary>
        /// Accepts a configuration only when the system controller, pump 0 and oven 0 are all
        /// marked in use. Any one of them missing gives false, and other components are not
        /// checked.
        /// </summary>
        public bool CheckConfig() {
            bool ret = true;

            // システムコントローラ無し
            if (!_componentConfig.Syscon.UseFlag) {
                return false;
            }

            // 二元ポンプチェック
            if (!_componentConfig.Pump(0).UseFlag) {
                return false;
            }

            // カラムオーブンチェック
            if (!_componentConfig.Oven(0).UseFlag) {
                return false;
            }

            return ret;
        }

        #region パブリックメソッド
        /// <summary>
        /// Every step runs only while err is still 0, so the first failure skips all later uploads
        /// and downloads. The device is then released through FIX.CH -1 and Close. The order
        /// matters: the lcnf file must be parsed into _componentConfig before CheckLCCnf, and
        /// environment, solvent and rack data are read before the system check parameters are
        /// written and the keys are locked. Returns true only if every step returned 0.
        /// </summary>
        public bool Connect() {
            _connectKeyInfo = "";

            int err;
            err = _cbmDevice.Open(_address, _wsaProt);
            if (err == 0) {
                // FIX.CH -1 followed by an 800 ms pause comes before FIX.CH 1. A channel left over
                // from an earlier session is released before this one is claimed.
                err = _cbmCommand.Exec("FIX.CH -1");
                Thread.Sleep(800);
            }

            if (err == 0) {
                err = _cbmCommand.Exec("FIX.CH 1");

                // 構成ファイルアップロード
                if (err == 0) {
                    err = _cbmFile.Open("lcnf.", 'R');
                }

                if (err == 0) {
                    byte[] data;
                    err = _cbmFile.Read(out data);
                    _cbmFile.Close();
                    _lcnf = LCNF.FromByteArray(data);
                }

                if (err == 0) {
                    // The old component configuration is cleared before the new lcnf is applied,
                    // so modules from a previous connection do not remain.
                    _componentConfig.ClearLCnf();
                    _componentConfig.SetLCnf(_lcnf);
                    err = CheckLCCnf();
                }

                if (err == 0) {
                    err = SetupSecurityExtension();
                }
            }

            // 接続KEYチェック
            if (err == 0) {
                err = CheckConnetionKey();
            }

            // GradientAdjustment
            if (err == 0 && _gradientAdjustmentEnabled) {
                // The SETGADJ result is not assigned to err, so a failure here does not abort the
                // connection.
                _cbmCommand.Exec("SETGADJ");
            }

            // オート注入設定取得
            if (err == 0) {
                float value;
                err = _cbmCommand.Get("SLOOP.V", out value);
                if (err == 0) {
                    _auxCnf.MaximumInjectionVolume = value;
                }

                // モニタファイルアップロード
                if (err == 0) {
                    // LEDレスポンス対応 -->
                    err = _cbmFile.Open("lmon.", 'R');
                    if (err == 0) {
                        // Reads straight into _lmon's own buffer with its full length, so the
                        // fields of _lmon (STATUS4 is used next) reflect the uploaded monitor
                        // file.
                        err = _cbmFile.Read(_lmon.Buffer, _lmon.Buffer.Length);
                        _cbmFile.Close();
                    }
                    // LEDレスポンス対応 <--
                }

                // RackOrder
                if (err == 0) {
                    // Bit 1 of STATUS4 selects the rack order. For example, STATUS4 = 0x00000003
                    // gives 1, and 0x00000001 gives 0.
                    _auxCnf.RackOrder = ((_lmon.STATUS4 & 0x00000002) != 0 ? 1 : 0);
                }
            }

            // 機器パラメータ（環境設定）
            if (err == 0) {
                // Environment parameters are uploaded first and then downloaded straight back.
                err = UploadEnvPar();
            }

            if (err == 0) {
                err = DownloadEnvPar();
            }

            // 溶離液パラメータ
            if (err == 0) {
                err = UploadSlvMod();
            }

            // 条件ファイルアップロード
            if (err == 0) {
                err = _cbmFile.Open("lpar.0", 'R');
                if (err == 0) {
                    byte[] data;
                    err = _cbmFile.Read(out data);
                    _cbmFile.Close();
                    if (err == 0) {
                        _lpar = LPAR.FromByteArray(data);
                    }
                }
            }

            // シルエルパラメータ
            if (err == 0) {
                err = UploadSilPar();
            }

            // ラッキーラック
            if (err == 0) {
                err = UploadRckInf();
            }

            // 溶離液パラメータ
            if (err == 0) {
                err = UploadEluCnf();
            }

            // システムチェック設定ファイルDL
            if (err == 0) {
                err = DownloadChkPar();
            }

            if (err == 0) {
                // KEYLOK 3 is the last step that can fail. Disconnect sends KEYLOK -3 to undo it.
                err = _cbmCommand.Exec("KEYLOK 3");
            }

            if (err == 0) {
                // BUFEND stops any buffering left on the controller before the status monitor
                // starts.
                _cbmCommand.Exec("BUFEND");
                StartStatusMonitor();
                InitializeSystemCheck();
            }
            else {
                _cbmCommand.Exec("FIX.CH -1");
                _cbmDevice.Close();
            }

            // These two flags are reset whether or not the connection succeeded.
            _keyLock = false;
            _enableOverlapInjection = false; // リミットスイッチスタート注入
            _connected = err == 0;
            return _connected;
        }

        /// <summary>
        /// Teardown runs in the reverse order of Connect. Buffering and the monitor are stopped
        /// before the keys are unlocked and the channel is released. None of the command results
        /// are checked, so the device is always closed and _connected is cleared.
        /// </summary>
        public void Disconnect() {
            StopDataBuffering();
            _monitorDataBuffer.Reset();

            StopStatusMonitor();
            TerminateSystemCheck();
            _cbmCommand.Exec("KEYLOK -3");
            _cbmCommand.Exec("FIX.CH -1");
            _cbmDevice.Close();
            _connected = false;
        }

        /// <summary>
        /// Unsubscribes from the device and aborts each worker thread, then disposes its events.
        /// Each thread has its own empty catch, so a failure while stopping one thread does not
        /// prevent the others from being stopped. The reference is set to null before its events
        /// are disposed.
        /// </summary>
        private void Terminate() {
            if (_cbmDevice != null) {
                _cbmDevice.CommErrorEvent -= new CbmCommErrorEventHandler(OnCbmCommError);
            }

            if (_autoPurgeThread != null) {
                try {
                    _autoPurgeThread.Abort();
                    _autoPurgeThread = null;
                    _autoPurgeStartEvent.Dispose();
                    _autoPurgeCancelEvent.Dispose();
                }
                catch { }
            }

            if (_cbmErrorThread != null) {
                try {
                    _cbmErrorThread.Abort();
                    _cbmErrorThread = null;
                    _cbmErrorThreadEvent.Dispose();
                }
                catch { }
            }

            if (_cbmKeyOperationThread != null) {
                try {
                    _cbmKeyOperationThread.Abort();
                    _cbmKeyOperationThread = null;
                    _cbmKeyOperationThreadEvent.Dispose();
                }
                catch { }
            }

            if (_commErrorThread != null) {
                try {
                    _commErrorThread.Abort();
                    _commErrorThread = null;
                    _commErrorThreadEvent.Dispose();
                }
                catch { }
            }

            // The monitor's stop event is disposed and set to null here. The monitor thread itself
            // is stopped by StopStatusMonitor.
            if (_stopMonitorThreadEvent != null) {
                _stopMonitorThreadEvent.Dispose();
                _stopMonitorThreadEvent = null;
            }

            if (_monitorTimerEvent != null) {
                _monitorTimerEvent.Dispose();
            }

            if (_shutdownThread != null) {
                try {
                    _shutdownThread.Abort();
                    _shutdownThread = null;
                    _shutdownEvent.Dispose();
                }
                catch { }
            }

            if (_systemCheckThread != null) {
                try {
                    _systemCheckThread.Abort();
                    _systemCheckThread = null;
                    _systemCheckStartEvent.Dispose();
                    _systemCheckCancelEvent.Dispose();
                }
                catch { }
            }
        }

        /// <summary>
        /// Does nothing while the device is closed. Otherwise it passes the flag to SetActOn.
        /// </summary>
        public void Activate(bool activate = true) {
            if (!_cbmDevice.Opened) {
                return;
            }

            SetActOn(activate);
        }

        /// <summary>
        /// Pushes the current settings to the controller without starting a run. Each step runs
        /// only if all earlier steps returned 0. The final STOP.TM uses the non-preview stop time.
        /// </summary>
        public void Download() {
            if (!_cbmDevice.Opened) {
                return;
            }

            int err = 0;
            // This flag is set by SetParameters after lpar.0 has been written. UploadLcPar runs
            // only when that flag is set.
            if (_needsUpdateLPAR) {
                lock (_cbmDevice) {
                    err = UploadLcPar();
                }
            }

            // One-shot: runs only when a pending _silPar_ONTMINJ request meets gradient
            // adjustment. The flag is cleared after one pass whether or not DownloadOntMode was
            // called, which happens only when LPAR code 390 is 0.
            if (err == 0 && _gradientAdjustmentEnabled && _silPar_ONTMINJ == 1) {
                if ((int)_lpar.GetValue(390) == 0) {
                    err = DownloadOntMode(1f);
                }
                _silPar_ONTMINJ = 0;
            }

            if (err == 0) {
                err = DownloadEnvPar();
            }

            if (err == 0) {
                err = DownloadProgram(false);
            }

            if (err == 0) {
                err = DownloadEluCnf();
            }

            if (err == 0) {
                lock (_cbmDevice) {
                    err = _cbmCommand.Set("STOP.TM", GetStopTime(false));
                }
            }
        }

        /// <summary>
        /// _previewRun is stored before the Opened check, so a later Start follows this choice. The
        /// sequence is environment, program, pre-program (only on a Plus system controller with SIL
        /// in use), eluent configuration, then stop time. Buffering starts only if all of these
        /// returned 0.
        /// </summary>
        public void Standby(bool preview = false) {
            _previewRun = preview;
            if (!_cbmDevice.Opened) {
                return;
            }

            int err = DownloadEnvPar();
            if (err == 0) {
                err = DownloadProgram(_previewRun);
            }

            if (err == 0 && LCID.IsPlus(_componentConfig.Syscon.ID) && _useSIL) {
                err = DownloadPreProg(_previewRun);
            }

            if (err == 0) {
                err = DownloadEluCnf();
            }

            if (err == 0) {
                lock (_cbmDevice) {
                    err = _cbmCommand.Set("STOP.TM", GetStopTime(_previewRun));
                }
            }

            if (err == 0) {
                StartDataBuffering(_previewRun);
            }
        }

        /// <summary>
        /// The monitor data buffer is marked ended even when the device is closed. RUN is sent only
        /// after the preview or injection setup returned 0.
        /// </summary>
        public void Start() {
            _monitorDataBuffer.SetEnd();
            if (!_cbmDevice.Opened) {
                return;
            }

            int err;
            if (_previewRun) {
                err = SetupPreviewRun();
            }
            else {
                err = SetupInjection();
            }

            if (err == 0) {
                lock (_cbmDevice) {
                    _cbmCommand.Exec("RUN");
                }
            }
        }

        /// <summary>
        /// The overlap and wait-rack state are cleared even when the device is closed and no STOP
        /// was sent.
        /// </summary>
        public void Stop() {
            if (_cbmDevice.Opened) {
                lock (_cbmDevice) {
                    _cbmCommand.Exec("STOP");
                }
            }

            ClearOverlapInjection();
            ClearWaitRack();
        }

        public void SetPda(IPdaConnection pda) {
            _pda = pda;
            if (_pda != null) {
                _pda.SystemKeyLock = KeyLock;
            }
        }

        /// <remarks>LC-2030以降</remarks>
        public void SetParameters(List<LCPAR> parameters) {

            if (!_cbmDevice.Opened) {
                return;
            }

            if (_overlapID != 65535) {
                CancelOverlap();
            }

            List<LCPAR> convertedParameters = new List<LCPAR>();
            foreach (var param in parameters) {
                // Only parameters marked as pressure are copied and converted from _pressureUnit
                // to MPa. All others are added as the same objects, so the caller's list entries
                // are shared.
                if (param.IsPressure) {
                    var p = new LCPAR();
                    p.Code = param.Code;
                    p.Value = (float)UnitConverter.ConvertPressureUnitCbm(param.Value, _pressureUnit, EnumPressureUnit.Unit_MPa);
                    convertedParameters.Add(p);
                }
                else {
                    convertedParameters.Add(param);
                }
            }

            lock (_cbmDevice) {
                int err = _cbmFile.Open("lpar.0", 'W');
                if (err == 0) {
                    byte[] data = LPAR.CreateFile((int)_pumpMode, convertedParameters);
                    int wrote;
                    err = _cbmFile.Write(data, 0, data.Length, out wrote);
                    _cbmFile.Close();
                }

                // Set even if the open or write failed. The next Download then runs UploadLcPar
                // anyway.
                _needsUpdateLPAR = true;
            }
        }

        /// <summary>
        /// Same as the other overload, except the caller gives the pressure unit to convert from
        /// instead of _pressureUnit.
        /// </summary>
        public void SetParameters(List<LCPAR> parameters, EnumPressureUnit pressureUnit) {

            if (!_cbmDevice.Opened) {
                return;
            }

            if (_overlapID != 65535) {
                CancelOverlap();
            }

            List<LCPAR> convertedParameters = new List<LCPAR>();
            foreach (var param in parameters) {
                if (param.IsPressure) {
                    var p = new LCPAR();
                    p.Code = param.Code;
                    p.Value = (float)UnitConverter.ConvertPressureUnitCbm(param.Value, pressureUnit, EnumPressureUnit.Unit_MPa);
                    convertedParameters.Add(p);
                }
                else {
                    convertedParameters.Add(param);
                }
            }

            lock (_cbmDevice) {
                int err = _cbmFile.Open("lpar.0", 'W');
                if (err == 0) {
                    byte[] data = LPAR.CreateFile((int)_pumpMode, convertedParameters);
                    int wrote;
                    err = _cbmFile.Write(data, 0, data.Length, out wrote);
                    _cbmFile.Close();
                }

                _needsUpdateLPAR = true;
            }
        }

        /// <summary>
        /// Always reads false, and the setter ignores its value.
        /// </summary>
        public bool FrcOn {
            get {
                return false;
            }
            set {
            }
        }

        public void SetCtoSel(int port, bool waitReady = true) {
        }

        /// <remarks>LC-2030以降</remarks>
        public void SetFlowProgram(int portNum, LPRG program) {
            int cnfNo = FLOWPROGRAM_START_INDEX + portNum;

            if (_prgList.Exists(x => { return x.ProgramNumber == cnfNo; })) {
                _prgList.First(x => { return x.ProgramNumber == cnfNo; }).Program = program;
                return;
            }
            var programPair = new ProgramPair(cnfNo, program);
            _prgList.Add(programPair);
        }

        /// <summary>
        /// Keeps at most one entry per program number. An existing entry gets its Program replaced
        /// in place, and otherwise a new pair is appended.
        /// </summary>
        public void SetProgram(int cnfNo, LPRG program) {
            if (_prgList.Exists(x => { return x.ProgramNumber == cnfNo; })) {
                _prgList.First(x => { return x.ProgramNumber == cnfNo; }).Program = program;
                return;
            }
            var programPair = new ProgramPair(cnfNo, program);
            _prgList.Add(programPair);
        }

        #endregion

        #region シルエル関連

        /// <summary>
        /// Returns null until _lelu has been set.
        /// </summary>
        public SilElu GetSilElu() {
            if (_lelu != null) {
                return _lelu.GetSilElu();
            }

            return null;
        }

        /// <summary>
        /// Wraps the given settings in a new LEL2 and returns the result of SetEluCnf.
        /// </summary>
        public bool SetSilElu(SilElu silElu) {
            var lel2 = new LEL2();
            lel2.SetSilElu(silElu);
            return SetEluCnf(lel2);
        }

        #endregion

        #region System Check

        /// <summary>
        /// Reports Idle while disconnected, whatever state the check thread last stored.
        /// </summary>
        internal EnumSystemCheckState SystemCheckRunState {
            get {
                if (!Connected) {
                    return EnumSystemCheckState.Idle;
                }
                return _systemCheckRunState;
            }
        }
        internal string SystemCheckLastResult {
            get {
                return _systemCheckLastResult;
            }
        }
        internal string SystemCheckLastDateChecked {
            get {
                return _systemCheckLastDateChecked;
            }
        }

        /// <summary>
        /// Returns false without doing anything if the instrument is disconnected, in error, busy,
        /// not ready, or already checking. Otherwise it sets up mode, report type and the component
        /// list, then signals the check thread. True means the check was queued, not that it
        /// finished.
        /// </summary>
        internal bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType) {

            if (!Connected) {
                return false;
            }

            if (IsError) {
                return false;
            }

            if (IsBusy) {
                return false;
            }

            if (ErrorStatus != 0) {
                return false;
            }

            if (NotReadyStatus != 0) {
                return false;
            }

            if (_systemCheckRunning) {
                return false;
            }

            _systemCheck.Mode = mode;
            _systemCheck.ReportType = reportType;

            List<SystemCheckComponent> components = new List<SystemCheckComponent>();
            var CBComponents = _componentConfig.GetSystemCheckComponents_LC2030();

            // Strict mode asks for the extended estimated time of each component.
            bool ext = mode == EnumSystemCheckMode.StrictCheck;
            foreach (var component in CBComponents) {
                var scc = new SystemCheckComponent();
                scc.Name = component.Name;
                scc.EstimatedTime = LCID.GetEstimatedTimeForVPReport(component.ID, ext);
                components.Add(scc);
            }
            _systemCheck.CheckComponents = components.ToArray();

            _systemCheckStartEvent.Set();

            return true;
        }

        /// <summary>
        /// Only a running check is signalled. A cancel sent before the thread reaches Running is
        /// dropped.
        /// </summary>
        internal void CancelSystemCheck() {

            if (!Connected) {
                return;
            }

            if (_systemCheckRunState == EnumSystemCheckState.Running) {
                _systemCheckCancelEvent.Set();
            }
        }

        /// <summary>
        /// A result is returned only when the state is Idle. While a check is running or finishing,
        /// this gives null.
        /// </summary>
        internal SystemCheckReportData GetSystemCheckResult() {
            if (_systemCheckRunState == EnumSystemCheckState.Idle) {
                return _systemCheck.Result;
            }
            return null;
        }

        /// <summary>
        /// Returns a clone, so callers cannot change _systemCheck.CheckComponents through the
        /// returned table.
        /// </summary>
        internal SystemCheckTimeTable GetSystemCheckTimeTable() {
            if (IsSystemCheckRunning) {
                var table = new SystemCheckTimeTable() {
                    Components = _systemCheck.CheckComponents
                };
                return (SystemCheckTimeTable)((ICloneable)table).Clone();
            }
            return null;
        }

        internal SystemCheckProgress GetSystemCheckProgress() {
            if (IsSystemCheckRunning) {
                int ind;
                int tm;
                // Index and start time are read under one lock so they belong to the same step.
                lock (_systemCheck) {
                    ind = _systemCheck.CurrentIndex;
                    tm = _systemCheck.CurrentStartTime;
                }
                // TickCount is masked to 0..int.MaxValue, and a wrap is handled by the second
                // branch. For example, tm = int.MaxValue - 100 and now = 50 give int.MaxValue - tm
                // + now = 150.
                int now = Environment.TickCount & int.MaxValue;
                int elapsed = now >= tm ? (now - tm) : (int.MaxValue - tm + now);
                return new SystemCheckProgress() {
                    CurrentStep = ind,
                    CurrentElapsed = elapsed
                };
            }
            return null;
        }

        #endregion

        #region AutoPurge
        private bool IsAutoPurgeRunning {
            get {
                if (_autoPurge.State == EnumAutoPurgeRunState.Run) {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Uses the same guards as DoSystemCheck, but tests for a purge already running instead of
        /// a system check. True only means the purge thread was signalled.
        /// </summary>
        internal bool DoAutoPurge(bool isStandAlone) {

            if (!Connected) {
                return false;
            }

            if (IsAutoPurgeRunning) {
                return false;
            }

            if (IsError) {
                return false;
            }

            if (IsBusy) {
                return false;
            }

            if (ErrorStatus != 0) {
                return false;
            }

            if (NotReadyStatus != 0) {
                return false;
            }

            _autoPurge.IsStandAlone = isStandAlone;
            _autoPurgeStartEvent.Set();

            return true;
        }

        /// <summary>
        /// An AutoResetEvent can merge several Set calls into one wake. The queue keeps every
        /// requested line, so no cancel is lost. Requests made while no purge is in the Run state
        /// are ignored.
        /// </summary>
        internal void CancelAutoPurge(int line) {
            if (_autoPurge.State == EnumAutoPurgeRunState.Run) {
                lock (_autoPurgeCancelQueue) {
                    _autoPurgeCancelQueue.Enqueue(line);
                }
                _autoPurgeCancelEvent.Set();
            }
        }

        internal AutoPurgeStatusData GetAutoPurgeStatus() {
            return _autoPurge.Status;
        }
        #endregion  // AutoPurge

        #region AuxConfig
        public float DelayVol {
            get {
                return _delayVol;
            }
            set {
                _delayVol = value;
            }
        }

        public byte UseSVial {
            get {
                return _useSVial;
            }
            set {
                _useSVial = value;
            }
        }

        public byte SVialNdstk {
            get {
                return _sVialNdstk;
            }
            set {
                _sVialNdstk = value;
            }
        }

        public byte Silent {
            get {
                return _silent;
            }
            set {
                _silent = value;
            }
        }

        public byte FastInj {
            get {
                return _fastInj;
            }
            set {
                _fastInj = value;
            }
        }

        /// <summary>
        /// Read by Connect to send SETGADJ and by Download for the one-shot ONT mode step.
        /// </summary>
        public bool GradientAdjustmentEnabled {
            get {
                return _gradientAdjustmentEnabled;
            }
            set {
                _gradientAdjustmentEnabled = value;
            }
        }

        #endregion

        /// <summary>
        /// Passed to CBMDevice.Open by Connect, so it must be set before connecting.
        /// </summary>
        public string Address {
            get {
                return _address;
            }
            set {
                _address = value;
            }
        }

        #region プライベートメソッド
        /// <summary>
        /// True if any of the four ovens is online and its temperature code in the current LPAR is
        /// nonzero.
        /// </summary>
        internal bool IsOvenUsed {
            get {
                for (int i = 0; i < 4; i++) {
                    if (_componentConfig.Oven(i).IsOnline && _lpar.GetValue((int)OVENTCODES[i]) != 0) {
                        return true;
                    }
                }
                return false;
            }
        }

        private bool IsSystemCheckRunning {
            get {
                return _systemCheckRunning;
            }
        }
        #endregion

        #region ステータスモニタ
        /// <summary>
        /// New events are created on each start. StopStatusMonitor only signals and joins the
        /// thread, so a later Connect gets fresh events.
        /// </summary>
        private void StartStatusMonitor() {
            _stopMonitorThreadEvent = new AutoResetEvent(false);
            _monitorTimerEvent = new AutoResetEvent(false);
            _monitorThread = new Thread(new ThreadStart(MonitorThreadProc));
            _monitorThread.IsBackground = true;
            _monitorThread.Start();
        }

        /// <summary>
        /// Waits up to 1000 ms for the thread to exit after the stop signal, and aborts it if it
        /// has not. Failures are swallowed so Disconnect can continue.
        /// </summary>
        private void StopStatusMonitor() {
            // スレッドを停止します。
            if (_monitorThread != null) {
                _stopMonitorThreadEvent.Set();
                try {
                    if (!_monitorThread.Join(1000)) {
                        _monitorThread.Abort();
                    }
                }
                catch (Exception) { /* スレッド停止失敗 */ }
                _monitorThread = null;
            }
        }

        /// <summary>
        /// Turns each timer tick into a signal on _monitorTimerEvent, which a thread can wait on
        /// together with the stop event.
        /// </summary>
        private void TimerElapsed(object sender, ElapsedEventArgs e) {
            _monitorTimerEvent.Set();
        }
        #endregion

        #region AD収集

        /// <summary>
        /// Clears all eleven channels with end time 0 and resets the monitor channel's log buffer
        /// and sampling period, whether or not the channel is in use.
        /// </summary>
        public void ResetBuffer() {
            for (int ch = 0; ch < 11; ch++) {
                if (ch == (int)LBUF.INDEX_MONITOR) {
                    _stLogBuffer.Reset();
                    _lbufSt.SamplingPeriod = _smpRate[ch];
                }
                else {
                    _dataBuffer[ch].Reset(0);
                }
            }
        }

        /// <summary>
        /// Holds _acqData before _cbmDevice, the same order as StopDataBuffering, so the two cannot
        /// deadlock. Only channels marked in _bufUse are reset. A preview resets with end time 0,
        /// and a normal run uses the channel's _acqEndTime. Nothing is sent to the controller when
        /// no channel is in use.
        /// </summary>
        private void StartDataBuffering(bool preview) {
            lock (_acqData) {
                bool buffering = false;
                for (int ch = 0; ch < 11; ch++) {
                    if (_bufUse[ch]) {
                        if (ch == (int)LBUF.INDEX_MONITOR) {
                            _stLogBuffer.Reset();
                            _lbufSt.SamplingPeriod = _smpRate[ch];
                        }
                        else if (preview) {
                            _dataBuffer[ch].Reset(0);
                        }
                        else {
                            _dataBuffer[ch].Reset(_acqEndTime[ch]);
                        }
                        buffering = true;
                    }
                }
                if (buffering) {
                    int err = DownloadEnvPar();
                    if (err == 0) {
                        lock (_cbmDevice) {
                            err = _cbmCommand.Set("BUFSTR", 1);
                        }
                    }
                    // _bufRunning and _acquisitionRunning change only after BUFSTR 1 succeeded, so
                    // a failed start leaves the old running state as it was.
                    if (err == 0) {
                        for (int ch = 0; ch < 11; ch++) {
                            _bufRunning[ch] = _bufUse[ch];
                        }
                        _acquisitionRunning = true;
                        if (_bufRunning.All(x => { return x == false; })) {
                            // 分析に使用しているADBufが全て停止していたらMDBufを開始するフラグをつける
                            _monitorDataBuffer.SetStart();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes _acqData first so BUFEND cannot interleave with an ongoing StartDataBuffering.
        /// </summary>
        private void StopDataBuffering() {
            lock (_acqData) {
                lock (_cbmDevice) {
                    _cbmCommand.Exec("BUFEND");
                }
            }
        }

        #endregion

        /// <summary>
        /// Claims a free slot and records the first unit ID, so unitID needs at least one element.
        /// It returns the slot's configuration number: 0 for the system controller, 9 for the
        /// sampler, and the CNFNO mapping for pumps, ovens and detectors. It returns -1 when the
        /// slot is already in use or the type is not handled, and such calls change nothing.
        /// </summary>
        public int ConnectModule(EnumComponentID type, int port, string[] unitID) {
            int ret = -1;

            switch (type) {
                case EnumComponentID.SYSCON: {
                        if (!_componentConfig.Syscon.UseFlag) {
                            _componentConfig.Syscon.UseFlag = true;
                            _componentConfig.Syscon.UnitID = unitID[0];
                            ret = 0;
                        }
                        break;
                    }

                case EnumComponentID.PUMP: {
                        if (!_componentConfig.Pump(port).UseFlag) {
                            _componentConfig.Pump(port).UseFlag = true;
                            _componentConfig.Pump(port).UnitID = unitID[0];
                            ret = CNFNO.PUMP(port);
                        }
                        break;
                    }

                case EnumComponentID.SAMPLER: {
                        if (!_componentConfig.Sampler.UseFlag) {
                            _componentConfig.Sampler.UseFlag = true;
                            _componentConfig.Sampler.UnitID = unitID[0];
                            ret = 9;
                        }
                        break;
                    }

                case EnumComponentID.OVEN: {
                        if (!_componentConfig.Oven(port).UseFlag) {
                            _componentConfig.Oven(port).UseFlag = true;
                            _componentConfig.Oven(port).UnitID = unitID[0];
                            ret = CNFNO.CTO(port);
                        }
                        break;
                    }

                case EnumComponentID.UV:
                case EnumComponentID.RID:
                case EnumComponentID.RF:
                case EnumComponentID.UVD2:
                    if (!_componentConfig.Detector(port).UseFlag) {
                        _componentConfig.Detector(port).UseFlag = true;
                        _componentConfig.Detector(port).UnitID = unitID[0];
                        ret = CNFNO.DET(port);
                    }
                    break;
            }

            return ret;
        }
    }
}
