/*
 * Opens the link to a CBM20A-type controller, configures it step by step, and runs the background
 * work that keeps the engine in step with it. The constructor builds command and file helpers that
 * share one CBMDevice and starts long-lived worker threads. Connect reads configuration files and
 * exchanges parameter tables in a fixed order, then starts the status monitor thread and prepares
 * the system check. Standby, Start and Stop drive a run, and the preview flag stored by Standby
 * decides how Start sets up. Device commands issued from different threads are serialized by
 * locking _cbmDevice, and nearly every step returns 0 for success, so later steps run only while
 * the result stays 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Configuration;

using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
#region CommunicationEngine

public partial class CommunicationEngine : ICbmConnection
{
    #region Constructor
    /// <summary>
    /// Puts every field into its disconnected state and starts the long-lived workers. The status
    /// monitor thread is not started here; Connect starts it once the device has been configured.
    /// </summary>
    public CommunicationEngine()
    {
        // Initialize overlap injection info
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
        // Twelve slots, each -1 until filled.
        _localTable = new int[12];
        for (int i = 0; i < 12; i++)
        {
            _localTable[i] = -1;
        }
        _keyLock = false;

        _address = string.Empty;
        _monitorCycle = 1000;
        _componentConfig = new ComponentConfig();

        _installed_Analog = new bool[2];

        _pumpMode = PumpMode.CBM20A;
        _pressureUnit = EnumPressureUnitType.MPa;
        _ctoSel = new bool[4];

        _wsaProt = new WSAProtNET();
        _cbmDevice = new CBMDevice(false);
        // _cbmCommand and _cbmFile both wrap the same _cbmDevice, which is why command and file
        // use from several threads is done under a lock on _cbmDevice.
        _cbmCommand = new CBMCommand(_cbmDevice);
        _cbmFile = new CBMFile(_cbmDevice);

        _lenv = new LENV();
        _lcnf = new LCNF();
        _auxCnf = new CbmAuxConfig();
        _lmon = new LMON();
        _lpar = new LPAR();
        _ltbl = new LTBL();
        _silPar = new LTBL();
        _prgList = new List<ProgramPair>();
        _lprp = new LPRP[20];
        _lchk = new LCHK();
        _lvpr = new LVPR[13];

        // Prepare buffer states
        _lbuf = new LBUF[11];
        // Eleven slots, indexed in parallel across _lbuf, _dataBuffer, _bufUse, _bufRunning,
        // _smpRate and _acqEndTime. Slot 6 is treated differently: ResetBuffer and
        // StartDataBuffering use _stLogBuffer for it instead of _dataBuffer.
        _dataBuffer = new ADBuf[11];
        _bufUse = new bool[11];
        _bufRunning = new bool[11];
        _smpRate = new int[11];
        _acqEndTime = new int[11];

        // Set initial value for CBM Unit Buffering State
        for (int i = 0; i < 11; i++)
        {
            _lbuf[i] = new LBUF();
            _dataBuffer[i] = new ADBuf();
            _bufUse[i] = false;
            _bufRunning[i] = false;
            // Slot 6 starts with a sampling rate of 1000, every other slot with
            // FLOWPROGRAM_START_INDEX.
            _smpRate[i] = (i == 6) ? 1000 : FLOWPROGRAM_START_INDEX;
            _acqEndTime[i] = 3;
        }
        // prepare LBufSt
        _lbufSt = new LBufSt();
        // Copies the pressure unit assigned above, so this line must stay after the _pressureUnit
        // assignment.
        _lbufSt.PressureUnit = _pressureUnit;
        _stLogBuffer = new ADBufSt();

        // Monitor data
        _monitorDataBuffer = new MDBufMon();

        // start thread for status monitoring
        _monitorThread = null;
        _stopMonitorThreadEvent = null;
        _monitorTimerEvent = null;
        _monitorCycle = 1000;
        _monitorThreadRunning = false;

        // Data Acquisition
        _acqData = new AcqData();
        _acquisitionRunning = false;
        _stopTime = 1;

        // initialize system check
        _systemCheckRunState = EnumSystemCheckState.UnChecked;
        _systemCheckRunning = false;
        _systemCheck = new CbmSystemCheck(this);
        // The system check thread sleeps until one of these two auto-reset events is signalled.
        // All threads started here are background threads, so they never keep the process from
        // exiting.
        _systemCheckStartEvent = new AutoResetEvent(false);
        _systemCheckCancelEvent = new AutoResetEvent(false);
        _systemCheckThread = new Thread(new ThreadStart(SystemCheckThreadProc));
        _systemCheckThread.IsBackground = true;
        _systemCheckThread.Start();

        // initialize auto purge
        _autoPurge = new CbmAutoPurge(this);
        _autoPurgeCancelQueue = new Queue<int>();
        _autoPurgeStartEvent = new AutoResetEvent(false);
        _autoPurgeCancelEvent = new AutoResetEvent(false);
        _autoPurgeThread = new Thread(new ThreadStart(AutoPurgeThreadProc));
        _autoPurgeThread.IsBackground = true;
        _autoPurgeThread.Start();

        // intialize auto shutdown
        _shutdownEvent = new AutoResetEvent(false);
        _shutdownThread = new Thread(new ThreadStart(ShutdownThreadProc));
        _shutdownThread.IsBackground = true;
        _shutdownThread.Start();

        // initialize communication error
        _commErrorQueue = new Queue<int>();
        _commErrorThreadEvent = new AutoResetEvent(false);
        _commErrorThread = new Thread(new ThreadStart(CommErrorThreadProc));
        _commErrorThread.IsBackground = true;
        _commErrorThread.Start();
        // Hooks device communication errors to OnCbmCommError before any connection is opened.
        _cbmDevice.CommErrorEvent += new CbmCommErrorEventHandler(OnCbmCommError);

        // initialize CBM error
        _cbmErrorQueue = new Queue<CbmErrorQueueItem>();
        _cbmErrorThreadEvent = new AutoResetEvent(false);
        _cbmErrorThread = new Thread(new ThreadStart(CbmErrorThreadProc));
        _cbmErrorThread.IsBackground = true;
        _cbmErrorThread.Start();

        // initialize CBM key operaion
        _cbmKeyOperationQueue = new Queue<LCEvent>();
        _cbmKeyOperationThreadEvent = new AutoResetEvent(false);
        _cbmKeyOperationThread = new Thread(new ThreadStart(CbmKeyOperationThreadProc));
        _cbmKeyOperationThread.IsBackground = true;
        _cbmKeyOperationThread.Start();
    }
    #endregion

    #region Destructor
    /// <summary>
    /// Runs Disconnect when the object is collected, so buffering is ended, the monitor thread
    /// stopped and the device closed even if the caller never disconnected.
    /// </summary>
    ~CommunicationEngine()
    {
        Disconnect();
    }
    #endregion

    #region CheckConfig
    /// <summary>
    /// Checks that the component layout has no gaps. Syscon must be in use, the pumps and ovens in
    /// use must occupy the lowest indexes, and Detector(1) or Subcon(1) is allowed only together
    /// with index 0 of the same kind.
    /// </summary>
    public bool CheckConfig()
    {
        bool ret = true;
        if (!_componentConfig.Syscon.UseFlag)
        {
            return false;
        }
        int count = 0;
        // Counting first and then checking the first count entries proves the entries are
        // contiguous. With pumps 0 and 2 in use, count is 2, pump 1 is unused, and the method
        // returns false. With pumps 0 and 1 in use, it passes.
        for (int i = 0; i < 4; i++)
        {
            if (_componentConfig.Pump(i).UseFlag)
            {
                count++;
            }
        }
        for (int i = 0; i < count; i++)
        {
            if (!_componentConfig.Pump(i).UseFlag)
            {
                return false;
            }
        }
        count = 0;
        for (int i = 0; i < 4; i++)
        {
            if (_componentConfig.Oven(i).UseFlag)
            {
                count++;
            }
        }
        for (int i = 0; i < count; i++)
        {
            if (!_componentConfig.Oven(i).UseFlag)
            {
                return false;
            }
        }
        // For example, Detector(1) in use while Detector(0) is not returns false.
        if (_componentConfig.Detector(1).UseFlag &&
            !_componentConfig.Detector(0).UseFlag)
        {
            return false;
        }
        if (_componentConfig.Subcon(1).UseFlag &&
            !_componentConfig.Subcon(0).UseFlag)
        {
            return false;
        }
        return ret;
    }
    #endregion

    #region Connect
    /// <summary>
    /// Connects and configures the device. Each step runs only while result is still 0, so the
    /// first failure skips everything after it and leads to the cleanup branch at the end. Returns
    /// the new value of _connected.
    /// </summary>
    public bool Connect()
    {
        int result;

        // Open connection
        result = _cbmDevice.Open(_address, _wsaProt);
        // After unit -1 is selected, the code pauses 800 ms before the next command.
        if (result == 0)
        {
            // Select UnitId -1
            result = _cbmCommand.Exec("FIX.CH -1");
            // wait a moment
            Thread.Sleep(800);
        }

        if (result == 0)
        {
            // Confirm that this is supported version
            string hndlName;
            result = _cbmCommand.GetHandleID(out hndlName);
            if (result == 0)
            {
                // A handle ID that does not contain "CBM20A" turns into result -1, which fails the
                // connection.
                if (!hndlName.Contains("CBM20A"))
                {
                    result = -1;
                }
            }
            if (result == 0)
            {
                result = _cbmCommand.Exec("SETCBM");
            }
        }

        if (result == 0)
        {
            string pdaAddress = string.Empty;

            // Selects unit 1 for the configuration reads and settings that follow.
            result = _cbmCommand.Exec("FIX.CH 1");

            // Read Configuration file
            if (result == 0)
            {
                result = _cbmFile.Open("lcnf.", 'R');
            }
            if (result == 0)
            {
                // _cbmFile is reused for later files, so every read is followed by Close before
                // the next Open.
                result = _cbmFile.Read(_lcnf.Buffer, _lcnf.Buffer.Length);
                _cbmFile.Close();
            }

            if (result == 0)
            {
                result = GetPdaAddress(out pdaAddress);
            }

            if (result == 0)
            {
                // The component configuration is rebuilt from the freshly read LCNF and PDA
                // address before CheckLCCnf checks it; a non-zero result from that check stops the
                // connection.
                _componentConfig.ClearLCnf();
                _componentConfig.SetLCnf(_lcnf);
                _componentConfig.SetPdaAddress(pdaAddress);

                result = CheckLCCnf();
            }

            // Set LMON level
            if (result == 0)
            {
                // LMONLVL is set only when attribute 64u is present. It is level 2 when
                // STATUS1_PURGE is also present and level 1 otherwise. Without 64u, no level is
                // sent.
                if (_lcnf.SclInf.CheckCbmAttr(64u))
                {
                    if (_lcnf.SclInf.CheckCbmAttr(STATUS1_PURGE))
                    {
                        result = _cbmCommand.Set("LMONLVL", 2);
                    }
                    else
                    {
                        result = _cbmCommand.Set("LMONLVL", 1);
                    }
                }
            }

            // Set LBUF level. CBM20A Alwasy need buffering status.
            if (result == 0)
            {
                // With STATUS1_ACTIVATE, buffering level 0 is set on the device and mirrored into
                // _lbufSt.Level.
                if (_lcnf.SclInf.CheckCbmAttr(STATUS1_ACTIVATE))
                {
                    result = _cbmCommand.Set("LBUFLVL", 0);
                    _lbufSt.Level = 0;
                }
            }

            // Setup security extension
            if (result == 0)
            {
                // Security extension setup runs only when attribute 512u is present.
                if (_lcnf.SclInf.CheckCbmAttr(512u))
                {
                    result = SetupSecurityExtension();
                }
            }
        }

        // Get sample loop volume (maximum injection volume)
        if (result == 0)
        {
            // Reads three volumes in turn into _auxCnf. A failed Get leaves the matching _auxCnf
            // field unchanged and skips the rest.
            float volume;
            result = _cbmCommand.Get("SLOOP.V", out volume);
            if (result == 0)
            {
                _auxCnf.MaximumInjectionVolume = volume;
            }
            if (result == 0)
            {
                result = _cbmCommand.Get("VLOOP.V", out volume);
            }
            if (result == 0)
            {
                _auxCnf.NeedleLoopVolume = volume;
            }
            if (result == 0)
            {
                result = _cbmCommand.Get("VLV.LPV", out volume);
            }
            if (result == 0)
            {
                _auxCnf.ValveLoopVolume = volume;
            }
            if (result == 0)
            {
                result = _cbmFile.Open("lmon.", 'R');

                if (result == 0)
                {
                    result = _cbmFile.Read(_lmon.Buffer, _lmon.Buffer.Length);
                    _cbmFile.Close();
                }
            }

            if (result == 0)
            {
                // Bit 0x0002 of STATUS4 from LMON picks the rack order. STATUS4 = 0x0003 gives 1,
                // and STATUS4 = 0x0001 gives 0.
                _auxCnf.RackOrder = ((_lmon.STATUS4 & 0x0002) == 0) ? 0 : 1;
            }
        }

        // Set SLV Mode
        if (result == 0)
        {
            result = _cbmCommand.Set("SLVMOD", (int)GetSlvMod());
        }

        // Upload Env Tbl
        if (result == 0)
        {
            // The environment table is uploaded from the device before it is downloaded back.
            result = UploadEnvPar();
        }

        // Down Load Env Tbl
        if (result == 0)
        {
            result = DownloadEnvPar();
        }

        // Read LPAR data
        if (result == 0)
        {
            result = _cbmFile.Open("lpar.0", 'R');
            if (result == 0)
            {
                byte[] array;
                result = _cbmFile.Read(out array);
                _cbmFile.Close();
                if (result == 0)
                {
                    // _lpar is replaced only after a successful read; otherwise it keeps its
                    // previous contents.
                    _lpar = LPAR.FromByteArray(array);
                }
            }
        }

        // Update CTO selector
        if (result == 0)
        {
            result = UploadCtoSel();
        }

        // Upload silsampler parameter
        if (result == 0)
        {
            result = UploadSilPar();
        }

        // Upload rack information
        if (result == 0)
        {
            result = UploadRckInf();
        }

        if (result == 0)
        {
            result = UploadEluCnf();
        }

        if (result == 0)
        {
            result = LoadLPIF();
        }

        // Download CHK
        if (result == 0)
        {
            result = DownloadChkPar();
        }                        

        // Initialize CBM unit buffering state
        if (result == 0)
        {
            // Ends any buffering left running on the device before the monitor thread starts
            // polling. The result of BUFEND is not checked.
            _cbmCommand.Exec("BUFEND");

            // Start Monitor Thread
            StartStatusMonitor();

            // Initialize System Check
            InitializeSystemCheck();
        }
        else
        {
            // Select UnitId -1
            _cbmCommand.Exec("FIX.CH -1");
            // On failure, unit -1 is selected again and the device is closed, so a failed Connect
            // leaves no open link. The results of these two calls are ignored.
            _cbmDevice.Close();
        }
        // Key lock and overlap injection are cleared whether or not the connection succeeded.
        _keyLock = false;
        _enableOverlapInjection = false;
        _connected = (0 == result) ? true : false;
        return _connected;
    }
    #endregion

    //---------------------------------------------------------------------------
    // Disconnect
    //---------------------------------------------------------------------------
    #region Disconnect
    public void Disconnect()
    {
        // Stop CBM unit buffering state
        StopDataBuffering();

        // Reset monitor data
        _monitorDataBuffer.Reset();

        // Stop Monitor Thread
        StopStatusMonitor();

        // Terminate System Check Thread
        TerminateSystemCheck();

        // Select UnitId -1
        _cbmCommand.Exec("FIX.CH -1");

        // Before this Close, buffering is ended, the monitor data is reset, the monitor thread is
        // stopped and the system check is ended. Disconnect does not check whether a connection is
        // open.
        _cbmDevice.Close();

        _connected = false;
    }
    #endregion

    //---------------------------------------------------------------------------
    // Activate
    //---------------------------------------------------------------------------
    #region Activate
    public void Activate(bool activate = true)
    {
        // Does nothing while the device is closed.
        if (!_cbmDevice.Opened)
        {
            return;
        }
        // Activate/deactivate CBM unit
        SetActOn(activate);
    }
    #endregion

    //---------------------------------------------------------------------------
    // Standby
    //---------------------------------------------------------------------------
    #region Standby
    public void Standby(bool preview = false)
    {
        // The preview flag is stored even when the device is closed. Start reads it later to
        // choose between the preview setup and the injection setup.
        _previewRun = preview;

        if (_cbmDevice.Opened)
        {
            int result;

            // Download CBM parameter file
            result = DownloadEnvPar();
            // Downloads run in order: environment parameters, the program, the SIL pre-program
            // when _useSIL is set, and then the stop time. Buffering starts only if every one of
            // these steps returned 0.
            if (result == 0)
            {
                result = DownloadProgram(_previewRun);
            }

            // Down Load SIL Pre Prog
            if (result == 0 && _useSIL)
            {
                result = DownloadPreProg(_previewRun);
            }

            if (result == 0)
            {
                // Locking the device keeps this command from interleaving with the monitor
                // thread's polling.
                lock (_cbmDevice)
                {
                    result = _cbmCommand.Set("STOP.TM", GetStopTime(_previewRun));
                }
            }

            // Start Data Buffering
            if (result == 0)
            {
                StartDataBuffering();
            }
        }
    }
    #endregion

    //---------------------------------------------------------------------------
    // Start
    //---------------------------------------------------------------------------
    #region Start
    public void Start()
    {
        // Marks the end of the monitor data block before the open check, so this happens even
        // without a device.
        _monitorDataBuffer.SetEnd();

        if (!_cbmDevice.Opened)
        {
            return;
        }

        int result;
        // Preview mode was chosen by the last Standby call.
        if (_previewRun)
        {
            result = SetupPreviewRun();
        }
        else
        {
            result = SetupInjection();
        }

        // Start Sample Analysis
        if (result == 0)
        {
            // RUN is sent only if the setup returned 0.
            lock (_cbmDevice)
            {
                _cbmCommand.Exec("RUN");
            }
        }
    }
    #endregion

    #region Stop
    public void Stop()
    {
        if (_cbmDevice.Opened)
        {
            lock (_cbmDevice)
            {
                _cbmCommand.Exec("STOP");
            }
        }

        // clear overlap table and wait rack info in CBM20A
        ClearOverlapInjection();
        // The overlap table and wait-rack info are cleared even when the device is closed and no
        // STOP was sent.
        ClearWaitRack();
    }
    #endregion

    //
    // Configuration
    //
    #region Address

    public string Address
    {
        get { return _address; }
        set { _address = value; }
    }
    #endregion

    #region IsOvenUsed

    internal bool IsOvenUsed
    {
        get
        {
            for (int i = 0; i < 4; i++)
            {
                // An oven counts as used only when it is online and its LPAR value at
                // OVENTCODES[i] is not 0. The first such oven returns true.
                if (_componentConfig.Oven(i).IsOnline &&
                    _lpar.GetValue((int)OVENTCODES[i]) != 0.0f)
                {
                    return true;
                }
            }
            return false;
        }
    }
    #endregion

    //---------------------------------------------------------------------------
    // Auxiliary Function
    //---------------------------------------------------------------------------
    #region IsSystemCheckRunning

    private bool IsSystemCheckRunning
    {
        get
        {
            return _systemCheckRunning;
        }
    }
    #endregion

    #region IsAutoPurgeRunning

    private bool IsAutoPurgeRunning
    {
        get
        {
            if (_autoPurge.State == EnumAutoPurgeRunState.Running)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    #endregion

    #region StartStatusMonitor
    /// <summary>
    /// Creates fresh events and a new thread on each call. Connect calls this after configuration
    /// succeeds, and Disconnect stops the thread through StopStatusMonitor.
    /// </summary>
    private void StartStatusMonitor()
    {
        _stopMonitorThreadEvent = new AutoResetEvent(false);
        _monitorTimerEvent = new AutoResetEvent(false);

        _monitorThread = new Thread(new ThreadStart(MonitorThreadProc));
        _monitorThread.IsBackground = true;
        _monitorThread.Start();
    }
    #endregion

    #region StopStatusMonitor
    private void StopStatusMonitor()
    {
        // Stop monitor thread
        if (_monitorThread != null)
        {
            // Signals the stop event, waits up to 1000 ms for the loop to exit, and then aborts
            // the thread. Exceptions from Join or Abort are swallowed so that Disconnect
            // continues.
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
            // Clearing the field lets a later Connect start a new monitor thread and makes a
            // repeated stop do nothing.
            _monitorThread = null;
        }
    }
    #endregion

    #region TimerEvent

    /// <summary>
    /// Runs on a timer thread and only wakes the monitor loop; all polling happens on the monitor
    /// thread.
    /// </summary>
    private void TimerElapsed(object sender, ElapsedEventArgs e)
    {
        _monitorTimerEvent.Set();
    }
    #endregion

    #region ResetBuffer

    /// <summary>
    /// Slot 6 is handled through _stLogBuffer, and its sampling period is restored from
    /// _smpRate[6]. Every other slot resets its own data buffer. Unlike StartDataBuffering, this
    /// resets every slot, whether it is in use or not.
    /// </summary>
    public void ResetBuffer()
    {
        for (int i = 0; i < 11; i++)
        {
            if (i == 6)
            {
                _stLogBuffer.Reset();
                _lbufSt.SamplingPeriod = _smpRate[i];
            }
            else
            {
                _dataBuffer[i].Reset();
            }
        }
    }
    #endregion

    #region StartDataBuffering
    /// <summary>
    /// Resets the slots marked in _bufUse and starts buffering on the device. The lock order is
    /// _acqData and then _cbmDevice, the same order StopDataBuffering uses.
    /// </summary>
    private void StartDataBuffering()
    {
        bool required = false;
        lock (_acqData)
        {
            for (int i = 0; i < 11; i++)
            {
                // Only slots in use are reset. If no slot is in use, nothing is sent to the device
                // and _acquisitionRunning is left unchanged.
                if (_bufUse[i])
                {
                    if (i == 6)
                    {
                        _stLogBuffer.Reset();
                        _lbufSt.SamplingPeriod = _smpRate[i];
                    }
                    else
                    {
                        _dataBuffer[i].Reset();
                    }
                    required = true;
                }
            }
            if (required)
            {
                int result = DownloadEnvPar();

                // Start CBM unit buffering
                if (result == 0)
                {
                    lock (_cbmDevice)
                    {
                        result = _cbmCommand.Set("BUFSTR", 1);
                    }
                }
                // After BUFSTR succeeds, _bufRunning mirrors _bufUse, and _acquisitionRunning
                // makes the monitor loop call AcquireBufferData on each poll.
                if (result == 0)
                {
                    for (int i = 0; i < 11; i++)
                    {
                        _bufRunning[i] = _bufUse[i];
                    }
                    _acquisitionRunning = true;
                    if (Enumerable.All(_bufRunning, x => !x))
                    {
                        _monitorDataBuffer.SetStart();
                    }
                }
            }
        }
    }
    #endregion

    #region StopDataBuffering
    private void StopDataBuffering()
    {
        // Stop CBM unit buffering state
        lock (_acqData)
        {
            // BUFEND is sent under both locks, so it cannot overlap a buffering start or a device
            // command from another thread.
            lock (_cbmDevice)
            {
                _cbmCommand.Exec("BUFEND");
            }
        }
    }
    #endregion

    #region MonitorThreadProc
    /// <summary>
    /// Polls the device once right away, then repeatedly until the stop event is signalled. A
    /// one-shot timer paces the loop. After each poll, the next interval is the cycle minus the
    /// time the poll took, so polls start about every _monitorCycle ms.
    /// </summary>
    private void MonitorThreadProc()
    {
        int startTime;
        int currentTime = 0;
        int durTime = 0;
        int sleepTime = 0;
        // TickCount is masked to a non-negative value. Elapsed time then follows a wrap rule: if
        // the current tick is not above the start, the time is Int32.MaxValue minus start plus
        // current. For example, a start of 2147483000 and a current tick of 200 give 647 + 200 =
        // 847 ms.
        startTime = Environment.TickCount & Int32.MaxValue;

        // Get Device Status First
        CheckStatus();
        // Get CBM Parameter Status
        CheckParameter();
        // Get Injection State
        CheckInjection();

        // Prepare timer
        System.Timers.Timer monitorTimer = new System.Timers.Timer();
        // With AutoReset false, the timer fires once per Start. The loop restarts it after each
        // poll, so a long poll cannot pile up extra ticks.
        monitorTimer.AutoReset = false;
        monitorTimer.Elapsed += new ElapsedEventHandler(TimerElapsed);

        currentTime = Environment.TickCount & Int32.MaxValue;
        // Calculate sleep time
        durTime = (currentTime > startTime)
            ? (currentTime - startTime)
            : (Int32.MaxValue - startTime + currentTime);
        // With _monitorCycle at 1000, a 300 ms poll leaves 700 ms to wait. A poll of 1000 ms or
        // longer waits a full cycle.
        if (durTime < _monitorCycle)
        {
            sleepTime = _monitorCycle - durTime;
        }
        else
        {
            sleepTime = _monitorCycle;
        }
        // For the first interval only, the wait is capped at FLOWPROGRAM_START_INDEX.
        if (sleepTime > FLOWPROGRAM_START_INDEX)
        {
            sleepTime = FLOWPROGRAM_START_INDEX;
        }
        monitorTimer.Interval = sleepTime;
        monitorTimer.Start();
        // Set once the first poll is done and the timer is armed.
        _monitorThreadRunning = true;

        // Reset monitor data
        _monitorDataBuffer.Reset();
        _monitorDataBuffer.SetStart();

        while (true)
        {
            WaitHandle[] handles = new WaitHandle[]
                {
                    _stopMonitorThreadEvent,
                    _monitorTimerEvent
                };
            // Index 0 is the stop event and index 1 is the timer. A timeout after _monitorCycle ms
            // also counts as a tick, so polling goes on even if the timer does not fire. Any other
            // result ends the loop.
            int result = WaitHandle.WaitAny(handles, _monitorCycle);
            if (result != 1 && result != WaitHandle.WaitTimeout)
            {
                break;
            }
            startTime = Environment.TickCount & Int32.MaxValue;

            // Get Device Status First
            CheckStatus();
            // Get monitoring data
            if (_monitorDataBuffer.SetData(_lmon))
            {
                // When SetData returns true, NotifyCbmError is called with code 7.
                NotifyCbmError(7, null);
            }
            // Get CBM Parameter Status
            CheckParameter();
            // Get Injection State
            CheckInjection();

            // Get acquisition data during acquisition.
            if (_acquisitionRunning)
            {
                // Get acquisition data
                AcquireBufferData();
            }

            currentTime = Environment.TickCount & Int32.MaxValue;
            // Calculate sleep time
            durTime = (currentTime > startTime)
                ? (currentTime - startTime)
                : (Int32.MaxValue - startTime + currentTime);
            if (durTime < _monitorCycle)
            {
                sleepTime = _monitorCycle - durTime;
            }
            else
            {
                sleepTime = _monitorCycle;
            }
            // Inside the loop, the wait is raised to at least FLOWPROGRAM_START_INDEX.
            if (sleepTime < FLOWPROGRAM_START_INDEX)
            {
                sleepTime = FLOWPROGRAM_START_INDEX;
            }
            // Clears any timer signal that arrived during the poll, so the next wait lasts the
            // full new interval.
            _monitorTimerEvent.Reset();
            monitorTimer.Interval = sleepTime;
            monitorTimer.Start();
        }

        // Reached only after the stop event ends the loop. The running flag is cleared and the
        // timer released here.
        _monitorThreadRunning = false;

        monitorTimer.Close();
    }
    #endregion

    #region SystemCheckThreadProc
    /// <summary>
    /// A long-lived worker started by the constructor. It waits for the start event, checks every
    /// component from GetSystemCheckComponents in order, and then waits again. A cancel signalled
    /// while idle is consumed and ignored, and an exception from the wait ends the thread.
    /// </summary>
    private void SystemCheckThreadProc()
    {
        WaitHandle[] handles = new WaitHandle[]
            {
                _systemCheckCancelEvent,
                _systemCheckStartEvent
            };
        while (true)
        {
            // Wait for starting thread.
            int result;
            try
            {
                result = WaitHandle.WaitAny(handles);
            }
            catch (Exception)
            {
                break;
            }
            // Thread Start Event
            if (result == 1)
            {
                // start a thread
                KeyLock = true;
                // KeyLock stays set for the whole check and is released at the end, whether the
                // check succeeds or fails.
                _systemCheckRunning = true;
                _systemCheckRunState = EnumSystemCheckState.Running;
                NotifyCbmError(-1, null);

                // Take System Check
                bool failed = false;
                ComponentDevice[] devices = _componentConfig.GetSystemCheckComponents();
                for (int i = 0; i < devices.Length; i++)
                {
                    // Update system check state
                    int dwTime = Environment.TickCount & Int32.MaxValue;
                    // The index and start time are written together under a lock on _systemCheck.
                    lock (_systemCheck)
                    {
                        _systemCheck.CurrentIndex = i;
                        _systemCheck.CurrentStartTime = dwTime;
                    }
                    // System Check
                    if (!GetVPReport(devices[i]))
                    {
                        // The first device whose check fails ends the run. No result is created,
                        // and the remaining devices are not checked.
                        failed = true;
                        break;
                    }
                }

                // System check result
                if (!failed)
                {
                    CreateSystemCheckResult(devices);
                    NotifyCbmError(-3, null);
                }

                // An Aborted state is kept for callers to see; any other end state, including a
                // successful run, returns to UnChecked.
                if (_systemCheckRunState != EnumSystemCheckState.Aborted)
                {
                    _systemCheckRunState = EnumSystemCheckState.UnChecked;
                }
                _systemCheckRunning = false;
                KeyLock = false;
            }
        }
    }
    #endregion

    #region GetVPReport

    /// <summary>
    /// Runs the check for one device and stores its report in _lvpr. Returns true on success or
    /// when the device is skipped because its channel is negative. On a closed device, a cancel or
    /// a timeout, it sets _systemCheckRunState and notifies before returning false.
    /// </summary>
    private bool GetVPReport(ComponentDevice device)
    {
        if (!_cbmDevice.Opened)
        {
            _systemCheckRunState = EnumSystemCheckState.Aborted;
            NotifyCbmError(-2, null);
            return false;
        }

        // Device ID 67 is handled by GetVPReport_PDA instead.
        if (device.ID == 67)
        {
            // PDA identify process
            return GetVPReport_PDA();
        }

        int unitId = device.CH;
        // A negative channel leaves nothing to check, so the device counts as passed.
        if (unitId < 0)
        {
            return true;
        }

        // Normally, need to preview
        int result = 0;
        // With mode OFF, no command is sent and only the LVPR report is read.
        if (_systemCheck.Mode != EnumSystemCheckMode.OFF)
        {
            string monCommand;
            int timeOut;
            // In execute mode, devices 51 and 52 use VPEXE with a 300000 ms limit, and device 54
            // uses VPEXE with 600000 ms. Every other case uses VPREPO with PREVIEW_STOPTIME.
            switch (device.ID)
            {
                case 51:
                case 52:
                    if (_systemCheck.Mode == EnumSystemCheckMode.EXECUTE)
                    {
                        monCommand = "VPEXE";
                        timeOut = 300000;
                    }
                    else
                    {
                        monCommand = "VPREPO";
                        timeOut = PREVIEW_STOPTIME;
                    }
                    break;
                case 54:
                    if (_systemCheck.Mode == EnumSystemCheckMode.EXECUTE)
                    {
                        monCommand = "VPEXE";
                        timeOut = 600000;
                    }
                    else
                    {
                        monCommand = "VPREPO";
                        timeOut = PREVIEW_STOPTIME;
                    }
                    break;
                default:
                    monCommand = "VPREPO";
                    timeOut = PREVIEW_STOPTIME;
                    break;
            }

            lock (_cbmDevice)
            {
                // The command text is the command followed by the channel, for example "VPREPO 3"
                // for channel 3.
                result = _cbmCommand.Exec(string.Format("{0} {1}", monCommand, unitId));
            }
            if (result != 0)
            {
                _systemCheckRunState = EnumSystemCheckState.Aborted;
                NotifyCbmError(-2, null);
                return false;
            }
            // Waits a second before the first status read.
            Thread.Sleep(1000);

            int startTime = Environment.TickCount & Int32.MaxValue;
            bool cancelThread = false;
            // Polls the command's status every 500 ms until it reads 0. If Monit fails, result
            // stays non-zero, so the method returns false without reading the report.
            do
            {
                int value;
                lock (_cbmDevice)
                {
                    result = _cbmCommand.Monit(monCommand, out value);
                }
                if (result != 0)
                    break;
                if (value == 0)
                {
                    // Complete.
                    break;
                }
                // Wait 500ms or cancel event occured
                if (_systemCheckCancelEvent.WaitOne(500))
                {
                    // If another thread has already set Aborted, the notification is -2; otherwise
                    // it is -4. In both cases the cancel branch below sends VPSTOP.
                    cancelThread = true;
                    if (_systemCheckRunState == EnumSystemCheckState.Aborted)
                    {
                        NotifyCbmError(-2, null);
                        break;
                    }
                    NotifyCbmError(-4, null);
                    break;
                }

                int currentTime = Environment.TickCount & Int32.MaxValue;
                int intervalTime = (currentTime > startTime)
                    ? (currentTime - startTime)
                    : (Int32.MaxValue - startTime + currentTime);
                // Time is measured from the first poll. For example, a VPEXE on device 51 started
                // at tick 10000 is aborted once the tick passes 310000.
                if (intervalTime > timeOut)
                {
                    _systemCheckRunState = EnumSystemCheckState.Aborted;
                    cancelThread = true;
                    NotifyCbmError(-2, null);
                    break;
                }
            } while (true);

            if (cancelThread)
            {
                // Records whether the run was already aborted before marking it Canceled, because
                // that decides the final state below.
                bool aborted = (_systemCheckRunState == EnumSystemCheckState.Aborted);
                _systemCheckRunState = EnumSystemCheckState.Canceled;

                // Cancel Request
                lock (_cbmDevice)
                {
                    result = _cbmCommand.Exec("VPSTOP");
                }
                if (result == 0)
                {
                    // After VPSTOP, the status is polled every 500 ms until it reads 0. The
                    // timeout still counts from the original start, so if the limit has already
                    // passed, the state turns Aborted and the next pass leaves the loop.
                    Thread.Sleep(1000);
                    // wait for LCV status 0
                    while (true)
                    {
                        if (_systemCheckRunState == EnumSystemCheckState.Aborted)
                        {
                            break;
                        }
                        int value;
                        lock (_cbmDevice)
                        {
                            result = _cbmCommand.Monit(monCommand, out value);
                        }
                        if (result == 0 && value == 0)
                        {
                            break;
                        }
                        int currentTime = Environment.TickCount & Int32.MaxValue;
                        int intervalTime = (currentTime > startTime)
                            ? (currentTime - startTime)
                            : (Int32.MaxValue - startTime + currentTime);
                        if (intervalTime > timeOut)
                        {
                            _systemCheckRunState = EnumSystemCheckState.Aborted;
                        }
                        Thread.Sleep(500);
                    }
                }
                else
                {
                    // A failed VPSTOP is treated as an abort.
                    _systemCheckRunState = EnumSystemCheckState.Aborted;
                }

                // A plain cancel that stopped cleanly returns to UnChecked. A timeout, a failed
                // VPSTOP or an earlier abort ends as Aborted. The method returns false in both
                // cases.
                if (!aborted && _systemCheckRunState == EnumSystemCheckState.Canceled)
                {
                    _systemCheckRunState = EnumSystemCheckState.UnChecked;
                }
                else
                {
                    _systemCheckRunState = EnumSystemCheckState.Aborted;
                }
                return false;
            }
        }

        // Analyze System Check Request data
        if (result == 0)
        {
            // The report file lvpr.<channel> is read under the device lock. The channel must be
            // below 13, the length of _lvpr.
            lock (_cbmDevice)
            {
                // Read LVPR file
                result = _cbmFile.Open(string.Format("lvpr.{0}", unitId), 'R');
                if (result == 0)
                {
                    byte[] buffer;
                    result = _cbmFile.Read(out buffer);
                    _cbmFile.Close();
                    if (result == 0)
                    {
                        _lvpr[unitId] = LVPR.FromByteArray(buffer);
                    }
                }
            }
        }

        // True only if the command, the polling and the report read all returned 0.
        return (0 == result);
    }
    #endregion
}
#endregion

}
