/*
 * Runs two background loops for an LC2030 connection: a periodic monitor that polls status,
 * parameters, injection and acquisition data, and a system-check worker that drives the instrument
 * through a series of VP commands. The system check runs once per signal of
 * _systemCheckStartEvent. For each component it issues VPREPO or VPEXE, polls for completion, and
 * reads the report file into _lvpr; channel 0 also pulls four VPLOG files into _llog.
 * CreateSystemCheckResult then parses those buffers into a SystemCheckReportData and saves the
 * last result. Every device command runs under lock(_cbmDevice), so it is serialized with any
 * other code that locks the same object, and _systemCheckRunState carries cancel, timeout and
 * error information between the worker, the polling loops and AbortSystemCheck.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.LC2030.CbmNet
{
    /// <summary>
    /// Implementation of CBM Connection interface for LC.
    /// </summary>
    public partial class CbmConnection_LC2030 : ICbmConnection_LC2030
    {
        #region Monitoring Thread Object

        /// <summary>
        /// Monitor thread entry point
        /// </summary>
        private void MonitorThreadProc()
        {
            int abortFlag = 0;
            int startTicks = 0;
            int stopTicks = 0;
            int elapsedTicks = 0;
            int waitTicks = 0;

            // Masking with int.MaxValue keeps the tick count non-negative (0 to int.MaxValue), so
            // the wrap formula below only has to handle one kind of rollover.
            startTicks = Environment.TickCount & int.MaxValue;

            // One full round of checks runs before the timer exists, so the first cycle's state is
            // available immediately and its duration can be subtracted from the first wait.
            this.CheckStatus();
            this.CheckParameter();
            this.CheckInjection();

            System.Timers.Timer timer = new System.Timers.Timer();
            // With AutoReset false the timer fires once per Start; the loop below must call Start
            // again after every cycle or no further timer ticks occur.
            timer.AutoReset = false;
            timer.Elapsed += new System.Timers.ElapsedEventHandler(this.TimerElapsed);

            stopTicks = Environment.TickCount & int.MaxValue;
            // Handles TickCount rollover: for example, start = int.MaxValue - 100 and stop = 50
            // gives elapsed = 100 + 50 = 150 instead of a negative value.
            elapsedTicks = (stopTicks >= startTicks) ? stopTicks - startTicks : int.MaxValue - startTicks + stopTicks;
            // The wait is the rest of the cycle. With _monitorCycle = 1000 and elapsed = 300 the
            // wait is 700; if the checks overran (elapsed 1200), a full 1000 is used rather than
            // zero or a negative interval.
            waitTicks = (elapsedTicks < _monitorCycle) ? _monitorCycle - elapsedTicks : _monitorCycle;
            // On this first start the wait is capped so it is at most FLOWPROGRAM_START_INDEX,
            // whereas inside the loop the same constant is used as a lower bound.
            if (waitTicks > FLOWPROGRAM_START_INDEX)
            {
                waitTicks = FLOWPROGRAM_START_INDEX;
            }
            timer.Interval = waitTicks;
            timer.Start();

            // The flag is raised only after the timer is armed and before the buffer is reset, and
            // it is cleared again after the loop ends.
            _monitorThreadRunning = true;
            // The buffer is reset and then marked as started before the first SetData call in the
            // loop, so every sample stored belongs to this monitoring run.
            _monitorDataBuffer.Reset();
            _monitorDataBuffer.SetStart();

            while (true)
            {
                // Index 0 is the stop event and index 1 is the timer event. The _monitorCycle
                // timeout means a cycle still runs even if the timer event is never signalled.
                int waitIndex = WaitHandle.WaitAny(new WaitHandle[] { _stopMonitorThreadEvent, _monitorTimerEvent }, _monitorCycle);
                // The loop continues on the timer event or on a timeout. Any other result, which
                // here means the stop event (index 0), leaves the loop and ends the thread.
                if ((waitIndex != 1) && (waitIndex != WaitHandle.WaitTimeout))
                {
                    break;
                }

                // The cycle start time is taken after the wait, so only the work of this cycle is
                // subtracted from the next interval.
                startTicks = Environment.TickCount & int.MaxValue;

                // Status is read first, because the _lmon data it works with is what SetData
                // stores into the monitoring buffer just below.
                CheckStatus();

                // SetData returning true is the only case that raises error 7; the loop keeps
                // running afterwards.
                if (_monitorDataBuffer.SetData(_lmon) == true)
                {
                    /* Monitoring buffer over */
                    NotifyCbmError(7, null);
                }

                // CheckStartup runs only inside the loop, not in the pre-loop round. It comes
                // before the parameter and injection checks on every cycle.
                this.CheckStartup();
                this.CheckParameter();
                this.CheckInjection();

                // Acquisition data is pulled only while _acquisitionRunning is set, and always
                // after the status and injection checks of the same cycle.
                if (_acquisitionRunning == true)
                {
                    this.AcquireBufferData();
                }

                if (abortFlag != 0)
                    break;

                /* Get Stop time/Check Elapsed time */
                stopTicks = Environment.TickCount & int.MaxValue;
                // Same rollover-safe elapsed calculation as before the loop, measured from the
                // startTicks taken at the top of this cycle.
                elapsedTicks = (stopTicks >= startTicks) ? stopTicks - startTicks : int.MaxValue - startTicks + stopTicks;
                waitTicks = (elapsedTicks < _monitorCycle) ? _monitorCycle - elapsedTicks : _monitorCycle;
                // Inside the loop the wait is raised to at least FLOWPROGRAM_START_INDEX, so a
                // cycle that overran still leaves a minimum gap before the next one.
                if (waitTicks < FLOWPROGRAM_START_INDEX)
                {
                    waitTicks = FLOWPROGRAM_START_INDEX;
                }
                // The timer event is reset before the timer is restarted, so a signal left over
                // from the previous period cannot end the next WaitAny early.
                _monitorTimerEvent.Reset();

                // Changing Interval and calling Start re-arms the one-shot timer for the next
                // cycle.
                timer.Interval = waitTicks;
                timer.Start();
            }

            // The running flag is cleared before the timer is closed. No timer event reaches this
            // loop after it has exited.
            _monitorThreadRunning = false;
            timer.Close();
        }

        #endregion

        #region System Check Thread Object

        /// <summary>
        /// System check thread entry point
        /// </summary>
        private void SystemCheckThreadProc()
        {
            // Index 0 is the cancel event and index 1 is the start event. A wake on the cancel
            // event alone does nothing here and the loop simply waits again.
            WaitHandle[] handle = new WaitHandle[] { _systemCheckCancelEvent, _systemCheckStartEvent };

            while (true)
            {
                int waitIndex;

                // The thread has no other exit. An exception from WaitAny (for example on disposed
                // handles) is the only way out of the loop and ends the thread.
                try
                {
                    waitIndex = WaitHandle.WaitAny(handle);
                }
                catch (Exception)
                {
                    break;
                }

                // Only the start event begins a run; the whole check runs synchronously on this
                // thread before it waits again.
                if (waitIndex == 1)
                {
                    // KeyLock is taken for the duration of the run and released at the end only if
                    // no sequence is running.
                    this.KeyLock = true;
                    _systemCheckRunning = true;
                    _systemCheckRunState = EnumSystemCheckState.Running;
                    
                    /* System Check Start */
                    NotifyCbmError(-1, null);

                    // init receive data & system check result
                    Array.Clear(_lvpr, 0, _lvpr.Length);
                    // Both buffers are cleared so a device or log that fails to load in this run
                    // stays null. CreateSystemCheckResult then skips it instead of showing stale
                    // data from an earlier run.
                    Array.Clear(_llog, 0, _llog.Length);

                    bool abort = false;

                    // Devices are checked one at a time in the order this list returns them; the
                    // first failure stops the rest.
                    ComponentDevice[] devices = _componentConfig.GetSystemCheckComponents_LC2030();
                    for (int i = 0; i < devices.Length; i++)
                    {
                        // The same masked tick count used elsewhere is recorded as this device's
                        // start time.
                        int ticks = Environment.TickCount & int.MaxValue;

                        /* set system check index */
                        // Object lock for thread safe
                        lock (_systemCheck)
                        {
                            // Index and start time are written together under the _systemCheck
                            // lock, so a reader that takes the same lock sees a matching pair.
                            _systemCheck.CurrentIndex = i;
                            _systemCheck.CurrentStartTime = ticks;
                        }

                        /* get VP report */
                        if (GetVPReport(devices[i]) == false)
                        {
                            // A false return covers connection loss, command failure, cancel and
                            // timeout. No result is created and the previous _systemCheck.Result
                            // stays as it was.
                            abort = true;
                            break;
                        }
                    }

                    /* if not abort, create system check result */
                    if (abort == false)
                    {
                        // Result creation and the -3 finished notification happen only when every
                        // device returned true.
                        CreateSystemCheckResult(devices);

                        /* System Check Finished */
                        NotifyCbmError(-3, null);
                    }

                    /* keep abort state, otherwise ready again */
                    if (_systemCheckRunState != EnumSystemCheckState.Error)
                    {
                        // An Error state set by GetVPReport, GetVPLog or AbortSystemCheck survives
                        // the run; any other state, including Idle after a cancel, becomes Idle.
                        _systemCheckRunState = EnumSystemCheckState.Idle;
                    }

                    _systemCheckRunning = false;

                    // If a sequence is still running, KeyLock stays set and is left for other code
                    // to release.
                    if (this.SequenceRunning == false)
                    {
                        this.KeyLock = false;
                    }
                }
            }
        }
        
        /// <summary>
        /// Get System check result(VP command) regularly
        /// </summary>
        /// <param name="device">Device Info</param>
        /// <returns>true: success/false: abort</returns>
        private bool GetVPReport(ComponentDevice device)
        {
            /* Check Connection */
            if (_cbmDevice.Opened == false)
            {
                // The connection loss is reported as error -2 and leaves the state at Error, which
                // also stops the remaining devices.
                _systemCheckRunState = EnumSystemCheckState.Error;

                /* Connection Failed */
                NotifyCbmError(-2, null);

                return false;
            }

            /* Get channel index */
            int ch = device.CH;
            // A negative channel means the component has no report; it counts as success, so the
            // loop moves on to the next device without sending anything.
            if (ch < 0)
            {
                /* STACK has no data */
                return true;
            }

            // result starts at 0 so that in NoCheck mode, where no command is sent, the report
            // file left on the device is still read below.
            int result = 0;
            string command;
            int waitTime;
            bool abort;

            /* Check prepo/exec mode */
            if (_systemCheck.Mode != EnumSystemCheckMode.NoCheck)
            {
                /* Execute VP command */
                switch (device.ID)
                {
                    // Only component ID 54 can run the full VPEXE check, and only in StrictCheck
                    // mode; every other case asks for VPREPO.
                    case 54:
                        if (_systemCheck.Mode == EnumSystemCheckMode.StrictCheck)
                        {
                            command = "VPEXE";
                            // VPEXE gets a fixed 600000 ms (ten minute) completion timeout, where
                            // VPREPO uses PREVIEW_STOPTIME.
                            waitTime = 600000;
                        }
                        else
                        {
                            command = "VPREPO";
                            waitTime = PREVIEW_STOPTIME;
                        }
                        break;

                    default:
                        command = "VPREPO";
                        waitTime = PREVIEW_STOPTIME;
                        break;
                }

                lock (_cbmDevice)
                {
                    // The command carries the channel, for example "VPREPO 2" for channel 2.
                    result = _cbmCommand.Exec(string.Format("{0} {1}", command, ch));
                }

                /* execute failed */
                if (result != 0)
                {
                    // A rejected command is treated like a lost connection: state Error,
                    // notification -2, and no stop attempt.
                    this._systemCheckRunState = EnumSystemCheckState.Error;

                    /* Connection Failed */
                    NotifyCbmError(-2, null);

                    return false;
                }

                /* Wait start */
                Thread.Sleep(1000);

                /* wait a moment */
                int stopTicks = Environment.TickCount & int.MaxValue;

                /* Wait finish */
                abort = false;
                // The 1 s sleep above gives the device time to start the command, and stopTicks is
                // taken after it, so that second is not counted against waitTime.
                while (true)
                {
                    int flag;
                    lock (_cbmDevice)
                    {
                        result = _cbmCommand.Monit(command, out flag);
                    }

                    /* Execf status finished or monitoring failed */
                    if ((result != 0) || (flag == 0))
                    {
                        // flag 0 means the command finished, and result stays 0 so the file read
                        // runs. A Monit failure also ends polling with abort still false, but
                        // result is non-zero, so the method returns false with no notification.
                        break;
                    }

                    /* Check Cancel */
                    if (_systemCheckCancelEvent.WaitOne(500))
                    {
                        /* abort by driver's method(Cancel Abort case does not wait for VP command finish) */
                        abort = true;

                        // AbortSystemCheck sets Error before it signals the cancel event, so a
                        // cancel coming from it is reported as -2. A cancel with any other state
                        // is reported as -4.
                        if (_systemCheckRunState != EnumSystemCheckState.Error)
                        {
                            /* Cancelled by user */
                            NotifyCbmError(-4, null);
                        }
                        else
                        {
                            /* Connection Failed */
                            NotifyCbmError(-2, null);
                        }
                        break;
                    }

                    /* Check timeout */
                    int nowTicks = Environment.TickCount & int.MaxValue;
                    // Elapsed time since the command started, with the same rollover handling as
                    // the monitor loop.
                    int elapsedTicks = (nowTicks >= stopTicks) ? nowTicks - stopTicks : int.MaxValue - stopTicks + nowTicks;
                    // A timeout sets Error itself before the abort path runs, so the abort path
                    // treats it as an abnormal stop.
                    if (elapsedTicks > waitTime)
                    {
                        /* Execf timeout */
                        this._systemCheckRunState = EnumSystemCheckState.Error;
                        abort = true;

                        /* Connection Failed */
                        NotifyCbmError(-2, null);
                        break;
                    }
                }

                /* VP command abort */
                if (abort == true)
                {
                    // This must be read before the state changes to Stopping: it records whether
                    // the abort was a plain cancel (true) or an error (false).
                    bool normal = (_systemCheckRunState == EnumSystemCheckState.Error) ? false : true;

                    // Stopping marks the device as busy with VPSTOP; AbortSystemCheck can still
                    // switch it to Error, and the wait loop watches for that.
                    _systemCheckRunState = EnumSystemCheckState.Stopping;

                    lock (_cbmDevice)
                    {
                        // VPSTOP asks the device to end the running VP command before the method
                        // returns.
                        result = _cbmCommand.Exec("VPSTOP");
                    }

                    if (result == 0)
                    {
                        /* wait a moment */
                        Thread.Sleep(1000);

                        // The loop ends when the device reports the command finished, or when the
                        // state becomes Error through a timeout here or through AbortSystemCheck.
                        while (true)
                        {
                            // Error is checked at the top of the loop, so a timeout found on one
                            // pass takes effect on the next pass.
                            if (_systemCheckRunState == EnumSystemCheckState.Error)
                            {
                                break;
                            }

                            int flag;
                            lock (_cbmDevice)
                            {
                                result = _cbmCommand.Monit(command, out flag);
                            }

                            /* Execf status finished */
                            if ((result == 0) && (flag == 0))
                            {
                                break;
                            }

                            /* Check timeout */
                            int nowTicks = Environment.TickCount & int.MaxValue;
                            int elapsedTicks = (nowTicks >= stopTicks) ? nowTicks - stopTicks : int.MaxValue - stopTicks + nowTicks;
                            // The timeout uses the original stopTicks, so time spent before the
                            // abort counts. After a timeout abort the first unfinished poll
                            // already exceeds waitTime and ends the loop one pass later.
                            if (elapsedTicks > waitTime)
                            {
                                this._systemCheckRunState = EnumSystemCheckState.Error;
                            }

                            // Polls every 500 ms; there is no cancel check here, only the Error
                            // state.
                            Thread.Sleep(500);
                        }
                    }
                    else
                    {
                        this._systemCheckRunState = EnumSystemCheckState.Error;
                    }

                    // Only a plain cancel whose VPSTOP completed returns to Idle. A timeout,
                    // rejected VPSTOP or concurrent abort ends in Error.
                    if ((normal == true) && (_systemCheckRunState == EnumSystemCheckState.Stopping))
                    {
                        this._systemCheckRunState = EnumSystemCheckState.Idle;
                    }
                    else
                    {
                        this._systemCheckRunState = EnumSystemCheckState.Error;
                    }

                    // Every abort path returns false, so the caller skips result creation and the
                    // remaining devices.
                    return false;
                }
            }

            /* Get File information(component VPREPO report) */
            if (result == 0)
            {
                lock (_cbmDevice)
                {
                    // The report for a channel is stored in a file named after it, for example
                    // "lvpr.2" for channel 2, and is opened in read mode.
                    result = _cbmFile.Open(string.Format("lvpr.{0}", ch), 'R');
                    if (result == 0)
                    {
                        byte[] lvpr;
                        result = _cbmFile.Read(out lvpr);
                        // The file is closed as soon as the read is done, whatever the read
                        // returned, while the device lock is still held.
                        _cbmFile.Close();

                        if (result == 0)
                        {
                            // The parsed report is stored by channel number, so ch must be a valid
                            // index into _lvpr. A read failure leaves that slot null.
                            _lvpr[ch] = LVPR.FromByteArray(lvpr);
                        }
                    }
                }

                // Only channel 0 also fetches logs: VPLOG 1 to 4, stored in _llog[0] to _llog[3].
                // The first failure stops the rest and fails this device.
                if (ch == 0)
                {
                    /* Get VPLOG1-4 */
                    for (int i = 1; i <= 4; i++)
                    {
                        if (GetVPLog(i) == false)
                        {
                            return false;  // abort
                        }
                    }
                }
            }

            // true only when the command and the file read all returned 0.
            return (result == 0) ? true : false;
        }

        /// <summary>
        /// Get System check log(VPLOG command)
        /// </summary>
        /// <param name="logNo">log number</param>
        /// <returns>true: success/false: abort</returns>
        private bool GetVPLog(int logNo)
        {
            /* Check Connection */
            if (_cbmDevice.Opened == false)
            {
                // Same connection check as GetVPReport, giving state Error and notification -2.
                _systemCheckRunState = EnumSystemCheckState.Error;

                /* Connection Failed */
                NotifyCbmError(-2, null);

                return false;
            }

            int result = 0;
            string command;
            int waitTime;
            bool abort;

            /* Check prepo/exec mode */
            if (_systemCheck.Mode != EnumSystemCheckMode.NoCheck)
            {
                /* Execute VP command */
                command = "VPLOG";
                // Log commands always use PREVIEW_STOPTIME as their timeout, whatever the check
                // mode.
                waitTime = PREVIEW_STOPTIME;

                lock (_cbmDevice)
                {
                    // The log number is passed to the command, for example "VPLOG 3".
                    result = _cbmCommand.Exec(string.Format("{0} {1}", command, logNo));
                }

                /* execute failed */
                if (result != 0)
                {
                    this._systemCheckRunState = EnumSystemCheckState.Error;

                    /* Connection Failed */
                    NotifyCbmError(-2, null);

                    return false;
                }

                /* Wait start */
                Thread.Sleep(1000);

                /* wait a moment */
                int stopTicks = Environment.TickCount & int.MaxValue;

                /* Wait finish */
                abort = false;
                // The wait, cancel, timeout and VPSTOP handling below follow the same rules and
                // state changes as in GetVPReport.
                while (true)
                {
                    int flag;
                    lock (_cbmDevice)
                    {
                        result = _cbmCommand.Monit(command, out flag);
                    }

                    /* Execf status finished or monitoring failed */
                    if ((result != 0) || (flag == 0))
                    {
                        break;
                    }

                    /* Check Cancel */
                    if (_systemCheckCancelEvent.WaitOne(500))
                    {
                        /* abort by driver's method(Cancel Abort case does not wait for VP command finish) */
                        abort = true;

                        if (_systemCheckRunState != EnumSystemCheckState.Error)
                        {
                            /* Cancelled by user */
                            NotifyCbmError(-4, null);
                        }
                        else
                        {
                            /* Connection Failed */
                            NotifyCbmError(-2, null);
                        }
                        break;
                    }

                    /* Check timeout */
                    int nowTicks = Environment.TickCount & int.MaxValue;
                    int elapsedTicks = (nowTicks >= stopTicks) ? nowTicks - stopTicks : int.MaxValue - stopTicks + nowTicks;
                    if (elapsedTicks > waitTime)
                    {
                        /* Execf timeout */
                        this._systemCheckRunState = EnumSystemCheckState.Error;
                        abort = true;

                        /* Connection Failed */
                        NotifyCbmError(-2, null);
                        break;
                    }
                }

                /* VP command abort */
                if (abort == true)
                {
                    // Captured before Stopping is set, to tell a plain cancel apart from an error
                    // abort.
                    bool normal = (_systemCheckRunState == EnumSystemCheckState.Error) ? false : true;

                    _systemCheckRunState = EnumSystemCheckState.Stopping;

                    lock (_cbmDevice)
                    {
                        result = _cbmCommand.Exec("VPSTOP");
                    }

                    if (result == 0)
                    {
                        /* wait a moment */
                        Thread.Sleep(1000);

                        while (true)
                        {
                            if (_systemCheckRunState == EnumSystemCheckState.Error)
                            {
                                break;
                            }

                            int flag;
                            lock (_cbmDevice)
                            {
                                result = _cbmCommand.Monit(command, out flag);
                            }

                            /* Execf status finished */
                            if ((result == 0) && (flag == 0))
                            {
                                break;
                            }

                            /* Check timeout */
                            int nowTicks = Environment.TickCount & int.MaxValue;
                            int elapsedTicks = (nowTicks >= stopTicks) ? nowTicks - stopTicks : int.MaxValue - stopTicks + nowTicks;
                            if (elapsedTicks > waitTime)
                            {
                                this._systemCheckRunState = EnumSystemCheckState.Error;
                            }

                            Thread.Sleep(500);
                        }
                    }
                    else
                    {
                        this._systemCheckRunState = EnumSystemCheckState.Error;
                    }

                    if ((normal == true) && (_systemCheckRunState == EnumSystemCheckState.Stopping))
                    {
                        this._systemCheckRunState = EnumSystemCheckState.Idle;
                    }
                    else
                    {
                        this._systemCheckRunState = EnumSystemCheckState.Error;
                    }

                    return false;
                }
            }

            /* Get File information(VPLOG report) */
            if (result == 0)
            {
                lock (_cbmDevice)
                {
                    // The file opened is always "llog.10", whatever logNo is; logNo only picks the
                    // slot the data is stored in.
                    int index = 10;
                    result = _cbmFile.Open(string.Format("llog.{0}", index), 'R');
                    if (result == 0)
                    {
                        byte[] llog;
                        result = _cbmFile.Read(out llog);
                        _cbmFile.Close();

                        if (result == 0)
                        {
                            // logNo 1 to 4 maps to slots 0 to 3, which CreateSystemCheckResult
                            // reads as validation, maintenance, operation and error logs.
                            _llog[logNo - 1] = LLOG.FromByteArray(llog);
                        }
                    }
                }
            }

            // true only when the command and the file read all returned 0.
            return (result == 0) ? true : false;
        }

        /// <summary>
        /// Abort System Check
        /// </summary>
        private void AbortSystemCheck()
        {
            // Error is set before the cancel event is signalled, so a thread woken by the event
            // already sees Error and reports -2 instead of -4.
            _systemCheckRunState = EnumSystemCheckState.Error;

            /* Cancel wait */
            _systemCheckCancelEvent.Set();
        }

        /// <summary>
        /// Initialize System Check
        /// </summary>
        private void InitializeSystemCheck()
        {
            // The state starts at Idle before the last stored result is loaded.
            _systemCheckRunState = EnumSystemCheckState.Idle;

            /* Load last result */
            LoadSystemCheckLastResult();
        }

        /// <summary>
        /// Terminate System Check
        /// </summary>
        private void TerminateSystemCheck()
        {
            // An abort is sent only while a check is running; otherwise no state is changed.
            if (IsSystemCheckRunning == true)
            {
                /* abort */
                AbortSystemCheck();
            }
        }

        /// <summary>
        /// Create System Check result
        /// </summary>
        /// <param name="checkedDevices">check device</param>
        private void CreateSystemCheckResult(ComponentDevice[] checkedDevices)
        {
            /* SystemCheckReportData object */
            SystemCheckReportData resultReportData = new SystemCheckReportData();
            /* SystemCheckResult list */
            List<SystemCheckResult> resultList = new List<SystemCheckResult>();
            /* default: pass */
            bool overall_Pass = true;
            /* recent date for checksummary */
            string dateChecked_Recent = string.Empty;

            // The report-type flags decide which line kinds are copied into the result; device
            // info lines (types 4 to 8) are always copied.
            FlagSystemCheckReportType flag = _systemCheck.ReportType;

            // One SystemCheckResult is built per device that has a channel and a parsed report;
            // devices skipped or never loaded are left out.
            foreach (var checkedDevice in checkedDevices)
            {
                // The CH >= 0 test must come first, because a negative channel would be an invalid
                // index into _lvpr.
                if ((checkedDevice.CH >= 0) && (_lvpr[checkedDevice.CH] != null))
                {
                    SystemCheckResult result = new SystemCheckResult();

                    /* CheckItem List */
                    List<SystemCheckResultItem> itemList = new List<SystemCheckResultItem>();

                    // Wave Check
                    WavelengthCheckData graphData = null;
                    // graphData_abs is set only by type 22 lines, so the values from types 15 and
                    // 16 are shown only after a type 22 header.
                    WavelengthCheckData graphData_abs = null;

                    /* WavelengthCheckData list */
                    List<WavelengthCheckData> graphDataList = new List<WavelengthCheckData>();

                    /* Data Value list */
                    List<WavelengthCheckItem> valueList = new List<WavelengthCheckItem>();

                    /* Data Value_Abs list */
                    List<WavelengthCheckItem> valueList_abs = new List<WavelengthCheckItem>();

                    /* Data Value list */
                    List<WavelengthCheckItem> valueList_27th = new List<WavelengthCheckItem>();

                    /* Data Value_Abs list */
                    List<WavelengthCheckItem> valueList_abs_27th = new List<WavelengthCheckItem>();

                    /* Log List */
                    List<SystemCheckResultLogItem> logList_Validation = new List<SystemCheckResultLogItem>();

                    /* Log List */
                    List<SystemCheckResultLogItem> logList_Maintenance = new List<SystemCheckResultLogItem>();

                    /* Log List */
                    List<SystemCheckResultLogItem> logList_Operation = new List<SystemCheckResultLogItem>();

                    /* Log List */
                    List<SystemCheckResultLogItem> logList_Error = new List<SystemCheckResultLogItem>();

                    // Each report line is parsed on its own, and the parser's return code decides
                    // where its fields go.
                    for (int i = 0; i < _lvpr[checkedDevice.CH].Count; i++)
                    {
                        /* system check data */
                        VPReport.VPReportItem vpReport;

                        int vpResult;
                        // Channel 0 reports use the LC2030-specific line parser; all other
                        // channels use the generic one.
                        if (checkedDevice.CH == 0)
                        {
                            vpResult = VPReport.ParseLine_LC2030(_lvpr[checkedDevice.CH].GetLine(i), out vpReport);
                        }
                        else
                        {
                            vpResult = VPReport.ParseLine(_lvpr[checkedDevice.CH].GetLine(i), out vpReport);
                        }

                        // The return codes group into measured items (1 to 3), device info (4 to
                        // 8), report-embedded logs (9 to 11), wave-check headers (12, 22), wave
                        // values (13 to 16) and spacer lines (19); any other code is ignored.
                        switch (vpResult)
                        {
                            // Each item kind has its own flag: UnitCheck for 1, Detail for 2 and
                            // Consume for 3. A line whose flag is not set is dropped and does not
                            // count toward pass or fail.
                            case 1:     /* main check item */
                                if ((flag & FlagSystemCheckReportType.UnitCheck) == FlagSystemCheckReportType.UnitCheck)
                                {
                                    /* add */
                                    SystemCheckResultItem item = new SystemCheckResultItem();
                                    item.Key = vpReport.Key;
                                    item.Name = vpReport.Name;
                                    item.DateChecked = vpReport.Date;
                                    item.ResultValue = vpReport.Value;
                                    item.CriterionValue = vpReport.Criterion;
                                    item.Percentage = vpReport.Percentage;
                                    item.Result = vpReport.Result;
                                    itemList.Add(item);
                                }
                                break;

                            case 2:     /* main check item(amp) */
                                if ((flag & FlagSystemCheckReportType.Detail) == FlagSystemCheckReportType.Detail)
                                {
                                    /* add */
                                    SystemCheckResultItem item = new SystemCheckResultItem();
                                    item.Key = vpReport.Key;
                                    item.Name = vpReport.Name;
                                    item.DateChecked = vpReport.Date;
                                    item.ResultValue = vpReport.Value;
                                    item.CriterionValue = vpReport.Criterion;
                                    item.Percentage = vpReport.Percentage;
                                    item.Result = vpReport.Result;
                                    itemList.Add(item);
                                }
                                break;

                            case 3:     /* leak check item */
                                if ((flag & FlagSystemCheckReportType.Consume) == FlagSystemCheckReportType.Consume)
                                {
                                    /* add */
                                    SystemCheckResultItem item = new SystemCheckResultItem();
                                    item.Key = vpReport.Key;
                                    item.Name = vpReport.Name;
                                    item.DateChecked = vpReport.Date;
                                    item.ResultValue = vpReport.Value;
                                    item.CriterionValue = vpReport.Criterion;
                                    item.Percentage = vpReport.Percentage;
                                    item.Result = vpReport.Result;
                                    itemList.Add(item);
                                }
                                break;

                            // Later lines of the same type overwrite earlier ones, so the last
                            // model, address, date, serial or ROM line wins.
                            case 4:     /* model */
                                result.Info.Model = vpReport.Value;
                                break;

                            case 5:     /* link address */
                                result.Info.LinkAddress = vpReport.Value;
                                break;

                            case 6:     /* date checked */
                                result.Info.DateChecked = vpReport.Value;
                                break;

                            case 7:     /* serial number */
                                result.Info.SerialNumber = vpReport.Value;
                                break;

                            case 8:     /* ROM version */
                                result.Info.ROMVersion = vpReport.Value;
                                break;

                            case 9:     /* maintenance log */
                                if ((flag & FlagSystemCheckReportType.Log) == FlagSystemCheckReportType.Log)
                                {
                                    /* add */
                                    SystemCheckResultLogItem log = new SystemCheckResultLogItem();
                                    log.Date = vpReport.Date;
                                    log.Message = vpReport.Value;
                                    logList_Maintenance.Add(log);
                                }
                                break;

                            case 10:    /* operation log */
                                if ((flag & FlagSystemCheckReportType.Log) == FlagSystemCheckReportType.Log)
                                {
                                    SystemCheckResultLogItem log = new SystemCheckResultLogItem();
                                    log.Date = vpReport.Date;
                                    log.Message = vpReport.Value;
                                    logList_Operation.Add(log);
                                }
                                break;

                            case 11:    /* error log */
                                if ((flag & FlagSystemCheckReportType.Log) == FlagSystemCheckReportType.Log)
                                {
                                    SystemCheckResultLogItem log = new SystemCheckResultLogItem();
                                    log.Date = vpReport.Date;
                                    log.Message = vpReport.Value;
                                    logList_Error.Add(log);
                                }
                                break;

                            // A type 12 header makes one graph whose title and unit come from the
                            // report line itself. A later header replaces graphData, and values
                            // already collected carry over to it.
                            case 12:    /* Wave Check */
                                if ((flag & FlagSystemCheckReportType.WaveCheck) == FlagSystemCheckReportType.WaveCheck)
                                {
                                    /* add */
                                    SystemCheckResultItem item = new SystemCheckResultItem();
                                    item.Key = vpReport.Key;
                                    item.Name = vpReport.Name;
                                    item.DateChecked = vpReport.Date;
                                    item.Result = vpReport.Result;
                                    itemList.Add(item);

                                    /* Wave check graph */
                                    graphData = new WavelengthCheckData();
                                    graphData.Title = vpReport.Value;
                                    graphData.Unit = vpReport.Criterion;
                                }
                                break;

                            // A type 22 header makes two graphs with titles and units from
                            // resources: graphData for types 13/14 and graphData_abs for types
                            // 15/16.
                            case 22:    /* Wave Check */
                                if ((flag & FlagSystemCheckReportType.WaveCheck) == FlagSystemCheckReportType.WaveCheck)
                                {
                                    /* add */
                                    SystemCheckResultItem item = new SystemCheckResultItem();
                                    item.Key = vpReport.Key;
                                    item.Name = vpReport.Name;
                                    item.DateChecked = vpReport.Date;
                                    item.Result = vpReport.Result;
                                    itemList.Add(item);

                                    /* Wave check graph */
                                    graphData = new WavelengthCheckData();
                                    graphData.Title = Resources.VPReport.WaveCheck_DataTitle_D2;
                                    graphData.Unit = Resources.VPReport.WaveCheck_DataUnit;
                                    graphData_abs = new WavelengthCheckData();
                                    graphData_abs.Title = Resources.VPReport.WaveCheck_DataTitle_Ho;
                                    graphData_abs.Unit = Resources.VPReport.WaveCheck_DataUnit_Abs;
                                }
                                break;

                            // Type 13 values go to the first graph's plain list and type 14 values
                            // to its absorbance list; types 15 and 16 do the same for the second
                            // graph.
                            case 13:
                                if ((flag & FlagSystemCheckReportType.WaveCheck) == FlagSystemCheckReportType.WaveCheck)
                                {
                                    /* Wave name */
                                    WavelengthCheckItem waveItem = new WavelengthCheckItem();
                                    waveItem.Name = vpReport.Name;
                                    waveItem.ResultValue = vpReport.Value;

                                    /* add */
                                    valueList.Add(waveItem);
                                }
                                break;

                            case 14:
                                if ((flag & FlagSystemCheckReportType.WaveCheck) == FlagSystemCheckReportType.WaveCheck)
                                {
                                    /* Wave name */
                                    WavelengthCheckItem waveItem = new WavelengthCheckItem();
                                    waveItem.Name = vpReport.Name;
                                    waveItem.ResultValue = vpReport.Value;

                                    /* add */
                                    valueList_abs.Add(waveItem);
                                }
                                break;

                            case 15:
                                if ((flag & FlagSystemCheckReportType.WaveCheck) == FlagSystemCheckReportType.WaveCheck)
                                {
                                    /* Wave name */
                                    WavelengthCheckItem waveItem = new WavelengthCheckItem();
                                    waveItem.Name = vpReport.Name;
                                    waveItem.ResultValue = vpReport.Value;

                                    /* add */
                                    valueList_27th.Add(waveItem);
                                }
                                break;

                            case 16:
                                if ((flag & FlagSystemCheckReportType.WaveCheck) == FlagSystemCheckReportType.WaveCheck)
                                {
                                    /* Wave name */
                                    WavelengthCheckItem waveItem = new WavelengthCheckItem();
                                    waveItem.Name = vpReport.Name;
                                    waveItem.ResultValue = vpReport.Value;

                                    /* add */
                                    valueList_abs_27th.Add(waveItem);
                                }
                                break;

                            // Spacer rows are kept only with UnitCheck, the same flag as type 1
                            // items, so they stay in step with those rows.
                            case 19:    /* Blank line */
                                if ((flag & FlagSystemCheckReportType.UnitCheck) == FlagSystemCheckReportType.UnitCheck)
                                {
                                    /* Blank line */
                                    SystemCheckResultItem item = new SystemCheckResultItem();
                                    item.Key = "BLANK LINE";
                                    // The name is a non-breaking space rather than an empty
                                    // string, and the row has no result, so IsFailResult decides
                                    // whether it affects the overall pass.
                                    item.Name = "\u00A0";
                                    itemList.Add(item);
                                }
                                break;

                            default:
                                /* Unknown line */
                                break;
                        }
                    }

                    // Log files were fetched only for channel 0, so only its result gets log
                    // entries from _llog.
                    if (checkedDevice.CH == 0)
                    {
                        if ((flag & FlagSystemCheckReportType.Log) == FlagSystemCheckReportType.Log)
                        {
                            // Log file lines are appended after any log lines of types 9 to 11
                            // taken from the report; the validation log comes only from _llog[0].
                            this.CreateSystemCheckResultLogs(0, logList_Validation);
                            this.CreateSystemCheckResultLogs(1, logList_Maintenance);
                            this.CreateSystemCheckResultLogs(2, logList_Operation);
                            this.CreateSystemCheckResultLogs(3, logList_Error);
                        }
                    }

                    /* DateChecked Recent */
                    if (string.IsNullOrEmpty(result.Info.DateChecked) == false)
                    {
                        // dateChecked_Recent takes the last non-empty date in device order, not
                        // the latest date by value.
                        dateChecked_Recent = result.Info.DateChecked;
                    }

                    /* item */
                    if (itemList.Count > 0)
                    {
                        /* count fail */
                        foreach (var item in itemList)
                        {
                            // One failing item anywhere makes the whole summary FAIL; there is no
                            // per-device summary here.
                            if (VPReport.IsFailResult(item.Result) == true)
                            {
                                overall_Pass = false;
                            }
                        }

                        // CheckItems is assigned only when there are items, so a device with none
                        // keeps whatever default SystemCheckResult gives it.
                        result.CheckItems = itemList.ToArray();
                    }

                    /* wavecheck */
                    if (graphData != null)
                    {
                        /* valuelist & value_abs list */
                        if ((valueList.Count > 0) || (valueList_abs.Count > 0))
                        {
                            /* ValueList -> strings */
                            List<string> stringsList = new List<string>();
                            // Bar strings are computed separately for plain and absorbance values,
                            // so each list is scaled on its own.
                            List<string> stringsList_abs = new List<string>();

                            foreach (var item in valueList)
                            {
                                stringsList.Add(item.ResultValue);
                            }
                            foreach (var item in valueList_abs)
                            {
                                stringsList_abs.Add(item.ResultValue);
                            }

                            /* analyze line */
                            List<string> graphList = VPReport.GetGraphBar(stringsList);
                            // graphList[j] is indexed once for each value, so GetGraphBar has to
                            // return at least one entry per input string.
                            List<string> graphList_abs = VPReport.GetGraphBar(stringsList_abs);

                            /* bar length */
                            for (int j = 0; j < valueList.Count; j++)
                            {
                                valueList[j].Graph = graphList[j];
                            }
                            for (int j = 0; j < valueList_abs.Count; j++)
                            {
                                valueList_abs[j].Graph = graphList_abs[j];
                            }

                            /* combine list */
                            valueList.AddRange(valueList_abs);

                            /* add */
                            graphData.WavelengthCheckItems = valueList.ToArray();
                            // Plain values come first, then absorbance values, in one array under
                            // the same graph.
                            graphDataList.Add(graphData);
                        }
                    }

                    /* wavecheck abs */
                    if (graphData_abs != null)
                    {
                        /* valuelist & value_abs list */
                        if ((valueList_27th.Count > 0) || (valueList_abs_27th.Count > 0))
                        {
                            /* ValueList_27th -> strings */
                            List<string> stringsList_27th = new List<string>();
                            List<string> stringsList_abs_27th = new List<string>();

                            foreach (var item in valueList_27th)
                            {
                                stringsList_27th.Add(item.ResultValue);
                            }
                            foreach (var item in valueList_abs_27th)
                            {
                                stringsList_abs_27th.Add(item.ResultValue);
                            }

                            /* analyze line */
                            List<string> graphList_27th = VPReport.GetGraphBar(stringsList_27th);
                            // Same separate scaling for the second graph's two value lists.
                            List<string> graphList_abs_27th = VPReport.GetGraphBar(stringsList_abs_27th);

                            /* bar length */
                            for (int j = 0; j < valueList_27th.Count; j++)
                            {
                                valueList_27th[j].Graph = graphList_27th[j];
                            }
                            for (int j = 0; j < valueList_abs_27th.Count; j++)
                            {
                                valueList_abs_27th[j].Graph = graphList_abs_27th[j];
                            }

                            /* combine list */
                            valueList_27th.AddRange(valueList_abs_27th);

                            /* add */
                            graphData_abs.WavelengthCheckItems = valueList_27th.ToArray();
                            // The second graph is added after the first, so the array order is
                            // always plain graph then absorbance graph.
                            graphDataList.Add(graphData_abs);
                        }
                    }

                    /* WavelengthCheckData */
                    result.WavelengthCheckDataList = graphDataList.ToArray();

                    /* log */
                    if (logList_Validation.Count > 0)
                    {
                        /*Validation Log*/
                        result.ValidationLog = logList_Validation.ToArray();
                    }
                    // Each log array is assigned only when it has entries.
                    if (logList_Maintenance.Count > 0)
                    {
                        /*Maintenance Log*/
                        result.MaintenanceLog = logList_Maintenance.ToArray();
                    }
                    if (logList_Operation.Count > 0)
                    {
                        /*Operation Log*/
                        result.OperationLog = logList_Operation.ToArray();
                    }
                    if (logList_Error.Count > 0)
                    {
                        /*Error Log*/
                        result.ErrorLog = logList_Error.ToArray();
                    }

                    /* unit id */
                    result.Info.UnitID = checkedDevice.UnitID;

                    /* add */
                    resultList.Add(result);
                }
            }

            /* set precheckDevice overall Pass or Fail */
            resultReportData.CheckSummary.SystemName = _lmon.SYSTEM_NAME;
            // With no device results the summary keeps an empty date and still reads PASS, because
            // overall_Pass starts true.
            resultReportData.CheckSummary.DateChecked = dateChecked_Recent;
            // Example: three devices whose items all pass except one FAIL item on the second
            // device give RESULT_FAIL.
            resultReportData.CheckSummary.Result = overall_Pass ? SystemCheckSummary.RESULT_PASS : SystemCheckSummary.RESULT_FAIL;
            resultReportData.CheckResults = resultList.ToArray();

            // The new report replaces the previous result only here, that is, only after a run
            // that was not aborted.
            _systemCheck.Result = resultReportData;

            // Result and date are copied into the last-result fields before saving, and
            // InitializeSystemCheck loads them back later.
            _systemCheckLastResult = resultReportData.CheckSummary.Result;
            _systemCheckLastDateChecked = resultReportData.CheckSummary.DateChecked;
            SaveSystemCheckLastResult();     // save last result
        }

        /// <summary>
        /// Create SystemCheckResultLogs
        /// </summary>
        private void CreateSystemCheckResultLogs(int index, List<SystemCheckResultLogItem> logList)
        {
            // A null slot (log not fetched, or read failed) adds nothing to logList.
            if (_llog[index] != null)
            {
                for (int i = 0; i < _llog[index].Count; i++)
                {
                    VPReport.VPReportItem vpReport;
                    // Only lines the parser returns as 21 become log entries; headers and other
                    // lines are skipped.
                    if (VPReport.ParseLog(_llog[index].GetLine(i), out vpReport) == 21)        // item line
                    {
                        /* add */
                        SystemCheckResultLogItem log = new SystemCheckResultLogItem();
                        log.Date = vpReport.Date;
                        if (string.IsNullOrEmpty(vpReport.Result) == true)
                        {
                            log.Message = vpReport.Value;
                        }
                        else
                        {
                            // When the line has a result, it follows the text in brackets: "Value
                            // [Result]".
                            log.Message = string.Format("{0} [{1}]", vpReport.Value, vpReport.Result);
                        }
                        logList.Add(log);
                    }
                }
            }
        }

        #endregion
    }
}
