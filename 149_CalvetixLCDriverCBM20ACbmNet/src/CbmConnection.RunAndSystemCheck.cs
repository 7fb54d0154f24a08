/*
 * Drives the controller's run cycle and its system check over a shared device connection. Download
 * and Standby push parameters, programs and the stop time as a chain of steps that halts at the
 * first nonzero result, and Standby also starts data buffering. Start then sends RUN after a
 * preview or injection setup, chosen by the flag that Standby stored. A background monitor thread,
 * paced by a one-shot timer, polls status, parameters, injections and buffered data each cycle. A
 * separate system-check thread waits for start or cancel events and verifies each configured
 * component in turn, and every _cbmCommand and _cbmFile call here holds a lock on _cbmDevice.
 */
using System;
using System.Threading;
using System.Linq;

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.CbmNet
{
    public partial class CbmConnection : ICbmConnection_CBM20A, ICbmConnection, IDisposable
    {
        #region ICbmConnection メンバ

        /// <summary>
        /// Tears down the connection's helper threads and wait handles. The comm-error handler is
        /// detached first so that no further error callbacks arrive during teardown.
        /// </summary>
        private void Terminate()
        {
            if (_cbmDevice != null)
            {
                _cbmDevice.CommErrorEvent -= new CbmCommErrorEventHandler(OnCbmCommError);
            }
            if (_autoPurgeThread != null)
            {
                // For each worker the order is abort, clear the field, then dispose its events.
                // Any exception is swallowed so that teardown goes on to the next worker, but a
                // throw from Abort leaves that field set and its events undisposed.
                try
                {
                    _autoPurgeThread.Abort();
                    _autoPurgeThread = null;
                    _autoPurgeStartEvent.Dispose();
                    _autoPurgeCancelEvent.Dispose();
                }
                catch { }
            }
            if (_cbmErrorThread != null)
            {
                try
                {
                    _cbmErrorThread.Abort();
                    _cbmErrorThread = null;
                    _cbmErrorThreadEvent.Dispose();
                }
                catch { }
            }
            if (_cbmKeyOperationThread != null)
            {
                try
                {
                    _cbmKeyOperationThread.Abort();
                    _cbmKeyOperationThread = null;
                    _cbmKeyOperationThreadEvent.Dispose();
                }
                catch { }
            }
            if (_commErrorThread != null)
            {
                try
                {
                    _commErrorThread.Abort();
                    _commErrorThread = null;
                    _commErrorThreadEvent.Dispose();
                }
                catch { }
            }
            // The monitor thread itself is not aborted here; StopStatusMonitor calls Set on this
            // event outside its try, so it has to run before this disposal clears the field.
            if (_stopMonitorThreadEvent != null)
            {
                _stopMonitorThreadEvent.Dispose();
                _stopMonitorThreadEvent = null;
            }
            // Unlike _stopMonitorThreadEvent, this field is disposed but not set to null.
            if (_monitorTimerEvent != null)
            {
                _monitorTimerEvent.Dispose();
            }
            if (_shutdownThread != null)
            {
                try
                {
                    _shutdownThread.Abort();
                    _shutdownThread = null;
                    _shutdownEvent.Dispose();
                }
                catch { }
            }
            if (_systemCheckThread != null)
            {
                try
                {
                    _systemCheckThread.Abort();
                    _systemCheckThread = null;
                    _systemCheckStartEvent.Dispose();
                    _systemCheckCancelEvent.Dispose();
                }
                catch { }
            }
        }

        /// <summary>
        /// Does nothing when the device is not open, so a call on a closed connection is silently
        /// ignored.
        /// </summary>
        public void Activate(bool activate = true)
        {
            if (_cbmDevice.Opened == false)
            {
                return;
            }

            this.SetActOn(activate);
        }

        /// <summary>
        /// Sends the normal (non-preview) run setup. Each step runs only if the previous one
        /// returned 0, and a failure simply skips the remaining steps without reporting anything to
        /// the caller.
        /// </summary>
        public void Download()
        {
            if (_cbmDevice.Opened)
            {
                int ret = 0;

                // The LC parameters are uploaded only when flagged as stale. Otherwise ret stays 0
                // and the chain starts at DownloadEnvPar.
                if (_needsUpdateLPAR)
                {
                    lock (_cbmDevice)
                    {
                        ret = UploadLcPar();
                    }
                }
                if (ret == 0)
                {
                    ret = DownloadEnvPar();
                }
                if (ret == 0)
                {
                    ret = DownloadProgram(false);
                }
                if (ret == 0)
                {
                    ret = DownloadEluCnf();
                }
                if (ret == 0)
                {
                    lock (_cbmDevice)
                    {
                        ret = _cbmCommand.Set("STOP.TM", GetStopTime(false));
                    }
                }
            }
        }

        /// <summary>
        /// The preview flag is stored before the open check, so a later Start uses it even when
        /// this call sent nothing. Start depends on Standby having run first to pick preview or
        /// injection setup.
        /// </summary>
        public void Standby(bool preview = false)
        {
            _previewRun = preview;

            if (_cbmDevice.Opened)
            {
                int ret = DownloadEnvPar();
                if (ret == 0)
                {
                    ret = DownloadProgram(_previewRun);
                }
                // The pre-program is sent only when _useSIL is set. When it is not, ret from
                // DownloadProgram carries straight on to the next step.
                if (ret == 0 && _useSIL)
                {
                    ret = DownloadPreProg(_previewRun);
                }
                if (ret == 0)
                {
                    ret = DownloadEluCnf();
                }
                if (ret == 0)
                {
                    lock (_cbmDevice)
                    {
                        ret = _cbmCommand.Set("STOP.TM", GetStopTime(_previewRun));
                    }
                }
                // Buffering starts only after every download step succeeded, so that buffers are
                // reset against the stop time just sent.
                if (ret == 0)
                {
                    StartDataBuffering(_previewRun);
                }
            }
        }

        /// <summary>
        /// The monitor buffer is ended even when the device is closed, before the open check
        /// returns.
        /// </summary>
        public void Start()
        {
            _monitorDataBuffer.SetEnd();

            if (_cbmDevice.Opened == false)
            {
                return;
            }

            int ret;
            // Selects the setup by the flag that Standby saved. RUN is sent only if that setup
            // returned 0.
            if (_previewRun)
            {
                ret = SetupPreviewRun();
            }
            else
            {
                ret = SetupInjection();
            }
            if (ret == 0)
            {
                lock (_cbmDevice)
                {
                    _cbmCommand.Exec("RUN");
                }
            }
        }

        /// <summary>
        /// STOP is sent only on an open device. The overlap-injection and rack-wait state is
        /// cleared in every case, so a stop on a closed connection still resets local state.
        /// </summary>
        public void Stop()
        {
            if (_cbmDevice.Opened)
            {
                lock (_cbmDevice)
                {
                    _cbmCommand.Exec("STOP");
                }
            }
            ClearOverlapInjection();
            ClearWaitRack();
        }

        #endregion
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// True when at least one of the four ovens (indices 0 to 3) is online and its LC parameter
        /// is nonzero. For example, oven 2 online with a value of 40 gives true, while an online
        /// oven with 0 or an offline oven with 40 is skipped.
        /// </summary>
        internal bool IsOvenUsed
        {
            get
            {
                for (int i = 0; i < 4; i++)
                {
                    if (_componentConfig.Oven(i).IsOnline && _lpar.GetValue(OVENTCODES[i]) != (float)0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private bool IsSystemCheckRunning
        {
            get
            {
                return _systemCheckRunning;
            }
        }

        /// <summary>
        /// Only the Run state counts as running; every other state of _autoPurge gives false.
        /// </summary>
        private bool IsAutoPurgeRunning
        {
            get
            {
                if (_autoPurge.State == EnumAutoPurgeRunState.Run)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Both events are created before the thread starts, because MonitorThreadProc waits on
        /// them right away. As a background thread it does not keep the process alive.
        /// </summary>
        private void StartStatusMonitor()
        {
            _stopMonitorThreadEvent = new AutoResetEvent(false);
            _monitorTimerEvent = new AutoResetEvent(false);

            _monitorThread = new System.Threading.Thread(MonitorThreadProc);
            _monitorThread.IsBackground = true;
            _monitorThread.Start();
        }

        /// <summary>
        /// Signals the stop event and then gives the thread one second to leave its loop; after
        /// that the thread is aborted. Exceptions from Join or Abort are ignored, and the field is
        /// cleared in either case.
        /// </summary>
        private void StopStatusMonitor()
        {
            if (_monitorThread != null)
            {
                _stopMonitorThreadEvent.Set();
                try
                {
                    if (_monitorThread.Join(1000) == false)
                    {
                        _monitorThread.Abort();
                    }
                }
                catch (Exception) { }
                _monitorThread = null;
            }
        }


        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread. This only sets the event
        /// that wakes the monitor loop, which does the real work on its own thread.
        /// </summary>
        private void TimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            _monitorTimerEvent.Set();
        }

        /// <summary>
        /// Resets all buffers regardless of _bufUse and without the _acqData lock. The monitor
        /// index is reset through _stLogBuffer with its sampling period, and every other buffer is
        /// reset with 0.
        /// </summary>
        public void ResetBuffer()
        {
            for (int i = 0; i < (int)LBUF.MAX_DATABUFFER; ++i)
            {
                if ((int)LBUF.INDEX_MONITOR == i)
                {
                    _stLogBuffer.Reset();
                    _lbufSt.SamplingPeriod = _smpRate[i];
                }
                else
                {
                    _dataBuffer[i].Reset(0);
                }
            }
        }

        /// <summary>
        /// Runs under _acqData and then _cbmDevice, the same lock order as StopDataBuffering, so
        /// the two cannot deadlock each other.
        /// </summary>
        private void StartDataBuffering(bool preview)
        {
            lock (_acqData)
            {
                bool start = false;

                for (int i = 0; i < (int)LBUF.MAX_DATABUFFER; ++i)
                {
                    // Only buffers marked in _bufUse are reset. A preview run resets with 0, while
                    // a normal run passes that buffer's _acqEndTime entry.
                    if (_bufUse[i])
                    {
                        if ((int)LBUF.INDEX_MONITOR == i)
                        {
                            _stLogBuffer.Reset();
                            _lbufSt.SamplingPeriod = _smpRate[i];
                        }
                        else if (preview)
                        {
                            _dataBuffer[i].Reset(0);
                        }
                        else
                        {
                            _dataBuffer[i].Reset(_acqEndTime[i]);
                        }
                        start = true;
                    }
                }
                // When no buffer is in use nothing is sent to the device and _acquisitionRunning
                // keeps its previous value.
                if (start)
                {
                    int ret = DownloadEnvPar();
                    if (ret == 0)
                    {
                        lock (_cbmDevice)
                        {
                            ret = _cbmCommand.Set("BUFSTR", 1);
                        }
                    }
                    // Running flags are copied from _bufUse only after BUFSTR succeeds. Setting
                    // _acquisitionRunning makes each monitor cycle call AcquireBufferData.
                    if (ret == 0)
                    {
                        for (int i = 0; i < (int)LBUF.MAX_DATABUFFER; ++i)
                        {
                            _bufRunning[i] = _bufUse[i];
                        }
                        _acquisitionRunning = true;
                        if (_bufRunning.All(x => !x))
                        {
                            _monitorDataBuffer.SetStart();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends BUFEND under both locks. This method leaves _acquisitionRunning and _bufRunning
        /// unchanged.
        /// </summary>
        private void StopDataBuffering()
        {
            lock (_acqData)
            {
                lock (_cbmDevice)
                {
                    _cbmCommand.Exec("BUFEND");
                }
            }
        }

        //**** Monitor Thread ****
        private void MonitorThreadProc()
        {
            int time0 = 0;           // タイマーカウント初期(取得時)
            int time1 = 0;           // タイマーカウント（処理終了時）
            int cnt = 0;             // タイマ値計算後
            int intervalMs = 0;

            // Masking with 0x7fffffff keeps tick values in 0 to int.MaxValue, so the wrap formula
            // below always yields a non-negative span.
            time0 = Environment.TickCount & 0x7fffffff;

            // One round of checks runs before the timer exists, so that status is fresh before the
            // loop starts.
            CheckStatus();
            CheckParameter();
            CheckInjection();

            //タイマーインスタンスを生成
            System.Timers.Timer tm = new System.Timers.Timer();

            //タイマーを一度のみ有効に設定
            tm.AutoReset = false;

            //タイマーイベント登録
            tm.Elapsed += new System.Timers.ElapsedEventHandler(this.TimerElapsed);

            time1 = Environment.TickCount & 0x7fffffff;
            // Elapsed time with wraparound handled. For example, time0 = 2147483600 and time1 = 50
            // give 2147483647 − 2147483600 + 50 = 97 ms.
            cnt = time1 >= time0 ? time1 - time0 : int.MaxValue - time0 + time1;

            // The wait is the rest of the cycle. With a cycle of 1000 and 300 ms spent, the wait
            // is 700; if the work took 1200 ms, a full 1000 is used instead of a negative value.
            if (cnt < _monitorCycle)
            {
                intervalMs = _monitorCycle - cnt;
            }
            else
            {
                intervalMs = _monitorCycle;
            }
            // On this first pass the interval is capped at FLOWPROGRAM_START_INDEX, unlike the
            // loop below, which raises it to at least that value.
            if (intervalMs > FLOWPROGRAM_START_INDEX)
            {
                intervalMs = FLOWPROGRAM_START_INDEX;
            }

            //タイマ時間のセット
            tm.Interval = intervalMs;

            //タイマを起動させる
            tm.Start();

            // _monitorThreadRunning stays true until the loop is left through the stop event.
            _monitorThreadRunning = true;

            _monitorDataBuffer.Reset();
            _monitorDataBuffer.SetStart();
            while (true)
            {
                // Index 0 is the stop event and index 1 is the timer event. A timeout of one full
                // cycle also runs a cycle, so a missed timer tick cannot stall monitoring.
                int r = WaitHandle.WaitAny(new WaitHandle[] { _stopMonitorThreadEvent, _monitorTimerEvent }, _monitorCycle);
                if (r == 1 || r == WaitHandle.WaitTimeout)
                {
                    time0 = Environment.TickCount & 0x7fffffff;

                    CheckStatus();
                    // When SetData returns true, error code 7 is raised to listeners after the
                    // status read.
                    if (_monitorDataBuffer.SetData(_lmon))
                    {
                        this.NotifyCbmError(7, null);
                    }
                    CheckParameter();
                    CheckInjection();
                    if (_acquisitionRunning)
                    {
                        AcquireBufferData();
                    }

                    time1 = Environment.TickCount & 0x7fffffff;
                    cnt = time1 >= time0 ? time1 - time0 : int.MaxValue - time0 + time1;

                    if (cnt < _monitorCycle)
                    {
                        intervalMs = _monitorCycle - cnt;
                    }
                    else
                    {
                        intervalMs = _monitorCycle;
                    }
                    //監視処理終了ごとにFLOWPROGRAM_START_INDEX以上経っていないと、
                    //pumpMClock.cppのタイマがあがってしまうため、強制的に時間をあける。
                    if (intervalMs < FLOWPROGRAM_START_INDEX)
                    {
                        intervalMs = FLOWPROGRAM_START_INDEX;
                    }

                    //タイマーイベントをリセットし
                    _monitorTimerEvent.Reset();

                    //新しいタイマ時間をセット
                    tm.Interval = intervalMs;

                    //タイマを再起動させる
                    tm.Start();

                    continue;
                }
                else
                {
                    // Only the stop event leads here. The timer is then closed so no further
                    // Elapsed calls touch the event.
                    break;
                }
            }

            _monitorThreadRunning = false;

            //タイマー 終了処理
            tm.Close();
        }

        /// <summary>
        /// Index 0 is the cancel event and index 1 is the start event. A cancel signalled while no
        /// check runs just returns to waiting. An exception from the wait, such as one from a
        /// handle that Terminate disposed, ends the thread.
        /// </summary>
        private void SystemCheckThreadProc()
        {
            WaitHandle[] waitEvents = new WaitHandle[] { _systemCheckCancelEvent, _systemCheckStartEvent };

            while (true)
            {
                int r;

                try
                {
                    r = WaitHandle.WaitAny(waitEvents);
                }
                catch (Exception)
                {
                    break;
                }

                if (r == 1)
                {
                    // Keys are locked and code −1 is raised before any device is checked. The loop
                    // then checks devices in order and stops at the first one that fails.
                    KeyLock = true;
                    _systemCheckRunning = true;
                    _systemCheckRunState = EnumSystemCheckState.Running;
                    NotifyCbmError(-1, null);
                    bool abort = false;
                    ComponentDevice[] devices = _componentConfig.GetSystemCheckComponents();
                    for (int i = 0; i < devices.Length; i++)
                    {
                        int timeMs = Environment.TickCount & 0x7fffffff;
                        // The current index and its start tick are written together under one lock
                        // on _systemCheck.
                        lock (_systemCheck)
                        {
                            _systemCheck.CurrentIndex = i;
                            _systemCheck.CurrentStartTime = timeMs;
                        }
                        if (!GetVPReport(devices[i]))
                        {
                            abort = true;
                            break;
                        }
                    }
                    // A result is built and code −3 raised only when every device passed. After an
                    // abort the earlier per-device reports are not combined.
                    if (!abort)
                    {
                        CreateSystemCheckResult(devices);
                        
                        NotifyCbmError(-3, null);
                    }
                    // Any state other than Error, including Stopping, becomes Idle here. An Error
                    // set by GetVPReport or AbortSystemCheck is kept.
                    if (_systemCheckRunState != EnumSystemCheckState.Error)
                    {
                        _systemCheckRunState = EnumSystemCheckState.Idle;
                    }

                    _systemCheckRunning = false;
                    // Keys are unlocked only when no sequence is running. Otherwise the sequence
                    // keeps its own lock.
                    if (SequenceRunning == false)
                    {
                        KeyLock = false;
                    }
                }
                else if (r == 0)
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Runs one device's check and reads its report into _lvpr. It returns false on any
        /// failure, cancel or timeout, which makes SystemCheckThreadProc stop the whole check.
        /// </summary>
        private bool GetVPReport(ComponentDevice device)
        {
            if (_cbmDevice.Opened == false)
            {
                _systemCheckRunState = EnumSystemCheckState.Error;
                NotifyCbmError(-2, null);
                return false;
            }

            // This device ID goes to the PDA path instead of the command channel.
            if (device.ID == 67)
            {
                return GetVPReport_PDA();
            }

            int channel = device.CH;

            // A device with a negative channel counts as passed and has no report read.
            if (channel < 0)
            {
                return true;
            }

            int ret = 0;

            // In NoCheck mode no command is sent. ret stays 0, so the stored report file is simply
            // read below.
            if (_systemCheck.Mode != EnumSystemCheckMode.NoCheck)
            {
                string cmd;
                int timeout;

                switch (device.ID)
                {
                    case 51:
                    case 52:
                    case 74:
                    case 77:
                    case 78:
                        // In strict mode these IDs use VPEXE with 5 minutes (300000 ms). ID 54
                        // gets 10 minutes (600000 ms). All other cases use VPREPO with
                        // PREVIEW_STOPTIME as the limit.
                        if (_systemCheck.Mode == EnumSystemCheckMode.StrictCheck)
                        {
                            cmd = "VPEXE";
                            timeout = 1000 * 60 * 5;
                        }
                        else
                        {
                            cmd = "VPREPO";
                            timeout = PREVIEW_STOPTIME;
                        }
                        break;
                    case 54:
                        if (_systemCheck.Mode == EnumSystemCheckMode.StrictCheck)
                        {
                            cmd = "VPEXE";
                            timeout = 1000 * 60 * 10;
                        }
                        else
                        {
                            cmd = "VPREPO";
                            timeout = PREVIEW_STOPTIME;
                        }
                        break;
                    default:
                        cmd = "VPREPO";
                        timeout = PREVIEW_STOPTIME;
                        break;
                }

                lock (_cbmDevice)
                {
                    // Builds the command with the channel, for example "VPEXE 2" for channel 2.
                    ret = _cbmCommand.Exec(string.Format("{0} {1}", cmd, channel));
                }

                if (ret != 0)
                {
                    _systemCheckRunState = EnumSystemCheckState.Error;
                    NotifyCbmError(-2, null);
                    return false;
                }

                // Waits one second before the first poll, and the timeout clock starts only after
                // this pause.
                Thread.Sleep(1000);

                int time0 = Environment.TickCount & 0x7fffffff;
                bool abort = false;
                int state = 0;

                do
                {
                    int busy;

                    lock (_cbmDevice)
                    {
                        ret = _cbmCommand.Monit(cmd, out busy);
                    }
                    // Polling ends when the device reports not busy. A Monit failure also ends it
                    // with ret nonzero, which skips the file read so the device fails without an
                    // Error state being set here.
                    if (ret != 0 || busy == 0)
                    {
                        break;
                    }

                    // This wait doubles as the 500 ms poll interval. A set cancel event ends the
                    // wait at once. Code -2 is reported if the cancel came from AbortSystemCheck,
                    // which marks Error first, and -4 for a plain cancel.
                    if (_systemCheckCancelEvent.WaitOne(500))
                    {
                        abort = true;
                        if (_systemCheckRunState == EnumSystemCheckState.Error)
                        {
                            NotifyCbmError(-2, null);
                        }
                        else
                        {
                            NotifyCbmError(-4, null);
                        }
                        break;
                    }

                    int time2 = Environment.TickCount & 0x7fffffff;
                    // Elapsed time since time0, with wraparound handled as in the monitor loop.
                    // With a 300000 ms limit and 500 ms waits, about 600 polls fit.
                    state = time2 >= time0 ? time2 - time0 : int.MaxValue - time0 + time2;

                } while (state <= timeout);

                // A cancel break leaves state at its last value, which already passed the loop
                // test, so this timeout branch cannot override a cancel.
                if (state > timeout)
                {
                    _systemCheckRunState = EnumSystemCheckState.Error;
                    abort = true;
                    NotifyCbmError(-2, null);
                }

                if (abort)
                {
                    // Records whether the abort was an error before the state is moved to
                    // Stopping, because the state is overwritten during the stop wait.
                    bool error = _systemCheckRunState == EnumSystemCheckState.Error;
                    _systemCheckRunState = EnumSystemCheckState.Stopping;

                    // After a timeout the state is Stopping and time0 is already past the limit.
                    // The first stop-wait pass therefore sets Error and the loop ends one pass
                    // later.
                    lock (_cbmDevice)
                    {
                        ret = _cbmCommand.Exec("VPSTOP");
                    }
                    if (ret == 0)
                    {
                        Thread.Sleep(1000);
                        while (true)
                        {
                            // This stop-wait loop exits only when the device reports idle or the
                            // state turns Error. The Error state is set once the original timeout,
                            // measured from time0, has passed. If Monit keeps failing, only that
                            // timeout ends the loop.
                            if (_systemCheckRunState == EnumSystemCheckState.Error)
                            {
                                break;
                            }

                            int busy;

                            lock (_cbmDevice)
                            {
                                ret = _cbmCommand.Monit(cmd, out busy);
                            }

                            if (ret == 0 && busy == 0)
                            {
                                break;
                            }
                            int time3 = Environment.TickCount & 0x7fffffff;
                            if ((time3 >= time0 ? time3 - time0 : int.MaxValue - time0 + time3) > timeout)
                            {
                                _systemCheckRunState = EnumSystemCheckState.Error;
                            }

                            Thread.Sleep(500);
                        }
                    }
                    else
                    {
                        _systemCheckRunState = EnumSystemCheckState.Error;
                    }
                    // The check ends as Idle only for a user cancel that stopped cleanly. Any
                    // earlier error or a stop failure leaves it as Error. Either way the device
                    // check fails.
                    if (!error && _systemCheckRunState == EnumSystemCheckState.Stopping)
                    {
                        _systemCheckRunState = EnumSystemCheckState.Idle;
                    }
                    else
                    {
                        _systemCheckRunState = EnumSystemCheckState.Error;
                    }

                    return false;
                }
            }

            // ret here is 0 both when the mode is NoCheck and after a normal finish, so the stored
            // report file is read in both cases.
            if (ret == 0)
            {
                lock (_cbmDevice)
                {
                    // The report is read from the file "lvpr.{channel}", for example "lvpr.3".
                    // Open, read and close all hold the device lock so no other command
                    // interleaves, and Close runs even if Read failed.
                    ret = _cbmFile.Open(string.Format("lvpr.{0}", channel), 'R');
                    if (ret == 0)
                    {
                        byte[] buf;
                        ret = _cbmFile.Read(out buf);
                        _cbmFile.Close();

                        if (ret == 0)
                        {
                            // The report is stored only after a successful read, indexed by
                            // channel. A failed read leaves the earlier entry in place.
                            _lvpr[channel] = LVPR.FromByteArray(buf);
                        }
                    }
                }
            }

            return ret == 0;
        }

        /// <summary>
        /// PDA form of GetVPReport: it starts the check on the PDA and polls its state instead of
        /// sending device commands. It has the same timeout, cancel and stop-wait rules.
        /// </summary>
        private bool GetVPReport_PDA()
        {
            if (_pda == null || _pda.Connected == false)
            {
                _systemCheckRunState = EnumSystemCheckState.Error;
                NotifyCbmError(-2, null);
                return false;
            }
            bool succeed = true;
            int timeout;
            // Strict mode allows 5 minutes (300000 ms). Any other mode, NoCheck included, uses
            // PREVIEW_STOPTIME, and the PDA is started in every mode.
            if (_systemCheck.Mode == EnumSystemCheckMode.StrictCheck)
            {
                timeout = 1000 * 60 * 5;
            }
            else
            {
                timeout = PREVIEW_STOPTIME;
            }

            succeed = _pda.DoSystemCheck(_systemCheck.Mode, _systemCheck.ReportType);
            if (succeed == false)
            {
                _systemCheckRunState = EnumSystemCheckState.Error;
                NotifyCbmError(-2, null);
                return false;
            }

            Thread.Sleep(1000);

            int time0 = Environment.TickCount & 0x7fffffff;
            bool abort = false;
            bool pdaError = false;
            int state = 0;
            do
            {
                EnumSystemCheckState pdaState = _pda.SystemCheck.State;
                // The PDA's own state drives the loop. Idle means the check finished, and Error
                // ends the poll as a failure that skips the cancel handling below.
                if (pdaState == EnumSystemCheckState.Idle)
                {
                    break;
                }
                else if (pdaState == EnumSystemCheckState.Error)
                {
                    pdaError = true;
                    break;
                }

                if (_systemCheckCancelEvent.WaitOne(500))
                {
                    abort = true;
                    if (_systemCheckRunState == EnumSystemCheckState.Error)
                    {
                        NotifyCbmError(-2, null);
                    }
                    else
                    {
                        NotifyCbmError(-4, null);
                    }
                    break;
                }

                int time2 = Environment.TickCount & 0x7fffffff;
                state = time2 >= time0 ? time2 - time0 : int.MaxValue - time0 + time2;

            } while (state <= timeout);

            if (state > timeout)
            {
                _systemCheckRunState = EnumSystemCheckState.Error;
                abort = true;
                NotifyCbmError(-2, null);
            }

            // A PDA-reported error fails the device without sending a cancel, since the PDA has
            // already left its running state.
            if (pdaError)
            {
                _systemCheckRunState = EnumSystemCheckState.Error;
                NotifyCbmError(-2, null);

                return false;
            }

            if (abort)
            {
                bool error = _systemCheckRunState == EnumSystemCheckState.Error;
                _systemCheckRunState = EnumSystemCheckState.Stopping;

                // The cancel request is sent without checking a result. The loop below waits until
                // the PDA reaches Idle or Error, or until the timeout measured from time0 runs
                // out.
                _pda.CancelSystemCheck();
                Thread.Sleep(1000);
                while (true)
                {
                    if (_systemCheckRunState == EnumSystemCheckState.Error)
                    {
                        break;
                    }
                    EnumSystemCheckState pdaState = _pda.SystemCheck.State;
                    if (pdaState == EnumSystemCheckState.Idle || pdaState == EnumSystemCheckState.Error)
                    {
                        break;
                    }
                    int time3 = Environment.TickCount & 0x7fffffff;
                    if ((time3 >= time0 ? time3 - time0 : int.MaxValue - time0 + time3) > timeout)
                    {
                        _systemCheckRunState = EnumSystemCheckState.Error;
                    }

                    Thread.Sleep(500);
                }
                // The PDA path leaves the state unchanged when the cancel did not finish cleanly.
                // GetVPReport instead forces Error in that case.
                if (!error && _systemCheckRunState == EnumSystemCheckState.Stopping)
                {
                    _systemCheckRunState = EnumSystemCheckState.Idle;
                }

                return false;
            }

            // Reached only when the PDA went Idle within the time limit. The result is then copied
            // from the PDA into _systemCheck.
            if (succeed)
            {
                _systemCheck.PdaResult = _pda.GetSystemCheckResult();
            }

            return succeed;
        }

        /// <summary>
        /// Error is set before the cancel event is signalled so that the polling loop, on waking,
        /// already sees Error. It then reports −2 and keeps the check's outcome as Error.
        /// </summary>
        private void AbortSystemCheck()
        {
            //キャンセルEvent発行
            _systemCheckRunState = EnumSystemCheckState.Error;
            _systemCheckCancelEvent.Set();
        }

        /// <summary>
        /// Puts the state back to Idle before loading the last stored result.
        /// </summary>
        private void InitializeSystemCheck()
        {
            _systemCheckRunState = EnumSystemCheckState.Idle;
            LoadSystemCheckLastResult();
        }

        /// <summary>
        /// Only signals the cancel. It does not wait for the system-check thread to finish its stop
        /// sequence.
        /// </summary>
        private void TerminateSystemCheck()
        {
            if (IsSystemCheckRunning)
            {
                this.AbortSystemCheck();
            }
        }

    }
}
