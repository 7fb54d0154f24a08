/*
 * Runs an instrument self-check over an ICRComm link, or through a SystemCheckDemo object in demo
 * mode, and reports how far it has got. Start writes the selected checks to the device, estimates
 * the run time, sends the start command and launches a monitor thread. Every two seconds that
 * thread reads the current check stage, turns it into a progress percentage and a remaining-time
 * estimate, and reads the result report once the device is back at idle. Callers poll
 * GetSystemCheckStatus and GetSystemCheckResult while the thread runs, and Stop asks the device to
 * halt and then waits for the thread to end. Fields such as _diagStatus, _processingValue and
 * _checking are written on the monitor thread and read on the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Calvetix.GCDriver.NCBMNET;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.Command_ParameterID;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;
using Calvetix.TalleDex.DALTENIX.FileTransferData;
using System.Threading;

namespace Calvetix.TalleDex.DALTENIX.SystemCheck
{
    /// <summary>
    /// Class for SystemCheck.
    /// </summary>
    internal class SystemCheckManager
    {
        #region Private Fields
        // For SystemCheckThread
        private ICRComm _crComm;
        /// <summary>
        /// True from a successful start command until the monitor thread ends. Start refuses to run
        /// while it is set, and Stop does nothing while it is clear.
        /// </summary>
        private bool _checking;
        /// <summary>
        /// Overall state reported to callers (Executing, Stopping, Stopped, Finished or Abort),
        /// written by Start, Stop and the monitor thread.
        /// </summary>
        private SystemCheckStatus _diagStatus;

        /// <summary>
        /// Polling period of the monitor thread. The NowGCSystemOff stage also subtracts it, in
        /// whole seconds (2000 / 1000 = 2), from the remaining time on each poll.
        /// </summary>
        private static int _intervalMS = 2000;
        private Thread _statusMonitorThread;
        /// <summary>
        /// Set by Stop so that the monitor loop reports an ending run as Stopped rather than
        /// Finished, or as Abort when no result exists. It is cleared again after the thread is
        /// joined.
        /// </summary>
        private bool _requestStop;

        /// <summary>
        /// Current stage of the check as last reported by the device or the demo; progress and
        /// remaining time are derived from it.
        /// </summary>
        private SystemCheckProcessing _processingValue;
        private int _progressPercent;
        /// <summary>
        /// The 15-second default applies until EstimateTotalTime recalculates it on each Start.
        /// </summary>
        private int _estimatedTotalTimeInSec = 15;
        private int _estimatedRemainingTimeInSec;

        /// <summary>
        /// Replaced by a new object at the start of each monitor run. In device mode the report
        /// bytes are loaded into that object; in demo mode the demo's object replaces it.
        /// </summary>
        private SystemCheckResult _systemCheckResult = new SystemCheckResult();
        /// <summary>
        /// Reused receive buffer of 4096 bytes for the result report; only the byte count that the
        /// read returns is passed on.
        /// </summary>
        private byte[] _readBuffer = new byte[4096];

        // For demo mode
        bool _isDemoMode;
        /// <summary>
        /// Created only in demo mode, so every demo branch below relies on isDemoMode having been
        /// true at construction.
        /// </summary>
        SystemCheckDemo _demoSystemCheck;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the SystemCheckManager class
        /// </summary>
        public SystemCheckManager(ICRComm crComm, bool isDemoMode, GCMonit gcMonitForDemoMode, GCParam gcParamForDemoMode)
        {
            this._crComm = crComm;
            this._isDemoMode = isDemoMode;

            if (this._isDemoMode)
            {
                // The monitor and parameter objects passed to the constructor are used only here,
                // to build the demo.
                _demoSystemCheck = new SystemCheckDemo(gcMonitForDemoMode, gcParamForDemoMode);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Start system check.
        /// </summary>
        /// <param name="systemCheckSettings">
        /// System check settings.
        /// </param>
        public void Start(SystemCheckSettings systemCheckSettings)
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

            _progressPercent = 0;

            // A second Start while a run is active throws InvalidOperationException without
            // touching the device. _checking is cleared when the monitor thread ends, and Stop
            // waits for that.
            if (this._checking)
            {
                // Call Stop() before call Start().
                NCBMLogger.Logger.LogMessage(ELogLevel.Warn, "SystemCheckManager.Start called on _checking is true");
                throw new InvalidOperationException();
            }

            // The settings are stored before the download because both DownloadSettings and
            // EstimateTotalTime read them from this field.
            this._systemCheckSettings = systemCheckSettings;
            // Download Settings.
            try
            {
                // A failed download leaves the run marked aborted and idle and passes the
                // exception to the caller, so the start command is never sent.
                this.DownloadSettings();
            }
            catch (Exception e)
            {
                // Abort.
                this._checking = false;
                this._diagStatus = SystemCheckStatus.Abort;

                this._processingValue = SystemCheckProcessing.Idle;
                //Re-throw exception
                throw e;
            }

            // Check whether system is already on ?
            bool isSystemOnAtStart = true;
            try
            {
                const string cmdGSys = "GSYS"; // get system on/off
                Int32 dataInt32_GSys = 0;
                // GSYS reports whether the system is on; only a value of 1 counts as on.
                _crComm.Get<Int32>(cmdGSys, out dataInt32_GSys); // DWORD dataLen 
                isSystemOnAtStart = (dataInt32_GSys == 1);
            }
            catch (Exception)
            {
                // If the query fails, the system is assumed to be on, which selects the longer
                // estimate.
                isSystemOnAtStart = true;
            }
            finally
            {
                // The finally block recalculates the estimate whether or not the query succeeded.
                this.EstimateTotalTime(isSystemOnAtStart);
            }


            _diagStatus = SystemCheckStatus.Executing;

            // Cleared so that a stop request left over from an earlier run cannot end this one.
            _requestStop = false;
            CRError ret = CRError.OK;
            if (this._isDemoMode)
                ret = _demoSystemCheck.Start();
            else
                ret = this._crComm.Exec("STDI");

            if (ret == CRError.OK)
            {
                // _checking must be true before the thread starts, because the thread procedure
                // returns at once when it is false.
                this._checking = true;


                _diagStatus = SystemCheckStatus.Executing;

                _statusMonitorThread = new Thread(StatusMonitorThreadProc);
                _statusMonitorThread.Start();

                // Blocks the caller for three seconds after the thread is launched; the thread's
                // own first poll is scheduled two seconds after it starts.
                Thread.Sleep(3000);
            }
            else
            {
                this._checking = false;
                _diagStatus = SystemCheckStatus.Abort;

                // A rejected start command marks the run aborted and throws, and no monitor thread
                // is started.
                throw new InvalidOperationException();
            }

            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// Get the SystemCheckResult.
        /// </summary>
        /// <param name="systemCheckResult">
        /// SystemCheckResult
        /// </param>
        public void GetSystemCheckResult(out SystemCheckResult systemCheckResult)
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

            // The field is set at construction and at each monitor run, so the refresh here runs
            // only if the held object is null. Otherwise the caller receives the same object the
            // monitor thread fills, not a copy.
            if (this._systemCheckResult == null)
            {
                this.UpdateSystemCheckResult();
            }

            systemCheckResult = this._systemCheckResult;

            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// Returns, without blocking, the values last written by Start or the monitor thread. Times
        /// are in seconds and progress is a percentage from 0 to 100.
        /// </summary>
        public void GetSystemCheckStatus(out SystemCheckStatus status
                                       , out SystemCheckProcessing processingItem
                                       , out int progressPercent
                                       , out int estimatedTotalTime
                                       , out int estimatedRemainingTime)
        {

            status = this._diagStatus;
            processingItem = _processingValue;
            progressPercent = _progressPercent;
            estimatedTotalTime = this._estimatedTotalTimeInSec;
            estimatedRemainingTime = this._estimatedRemainingTimeInSec;
        }

        /// <summary>
        /// Stop system check.
        /// </summary>
        public void Stop()
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

            // With no active run it only logs a warning and returns, so a repeated call has no
            // effect beyond the log entry.
            if (!this._checking)
            {
                NCBMLogger.Logger.LogMessage(ELogLevel.Warn, "SystemCheckManager.Stop called on _checking is false");
                NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
                return;
            }

            // Stopping is reported until the monitor thread's next poll overwrites it with
            // Stopped, Abort or Executing.
            this._diagStatus = SystemCheckStatus.Stopping;

            if (this._isDemoMode)
                _demoSystemCheck.Stop();
            else
                this._crComm.Exec("STDG");

            // The flag is set after the stop command so that, when the device next reports idle,
            // the loop can tell the run ended on request.
            _requestStop = true;
            if (_statusMonitorThread != null)
            {
                // Join blocks the caller until the loop sees Idle or a DSTS error, which can take
                // one or more polling intervals.
                _statusMonitorThread.Join();
                _statusMonitorThread = null;
            }
            // Cleared after the join so the next run begins with no pending stop request.
            _requestStop = false;

            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Body of the monitor thread. Every _intervalMS it reads the stage and decides, from that
        /// stage and the previous one, whether to keep polling; it then updates progress and
        /// remaining time. On any exit it sets progress to 100 and remaining time to 0, and clears
        /// _checking.
        /// </summary>
        private void StatusMonitorThreadProc()
        {
            // Ends the thread at once if no run is active.
            if (!this._checking)
            {
                return;
            }

            // A fresh result object for each run, so once the thread starts, this field no longer
            // holds the previous run's result.
            this._systemCheckResult = new SystemCheckResult();
            var prevProcess = SystemCheckProcessing.Idle;
            // 1 percent marks a running check whose first stage is not yet known.
            _progressPercent = 1;

            var diagStatusRet = CRError.OK;
            var needNextDiag = true;

            // Start Polling of system check status.
            do
            {
                // Wait for next polling time.
                Thread.Sleep(_intervalMS);

                // The stage from the previous poll later decides whether an idle report with no
                // result means the device has not begun yet, or that a run ended without a report.
                prevProcess = _processingValue;

                // Get System check processing status.
                if (this._isDemoMode)
                {
                    _processingValue = this._demoSystemCheck.Update();
                }
                else
                {
                    var dataInt32_DSTS = 0;
                    // DSTS returns the device's current check stage as an integer.
                    diagStatusRet = this._crComm.Monit<int>("DSTS", out dataInt32_DSTS);

                    // A failed status read aborts the run and leaves the loop at once, skipping
                    // the progress and time updates for this poll.
                    if (diagStatusRet != CRError.OK)
                    {
                        this._diagStatus = SystemCheckStatus.Abort;
                        break;
                    }

                    // Enum.ToObject accepts integers that have no named member; such values fall
                    // through the mapping below to Idle.
                    DSTSValue dstsValue = (DSTSValue)System.Enum.ToObject(typeof(DSTSValue), dataInt32_DSTS);

                    this._processingValue = this.DSTSValueToSystemCheckProcessing(dstsValue);
                }

                SystemCheckProcessing currentProcess = _processingValue;

                // Check status of system check operation.
                if (currentProcess == SystemCheckProcessing.Idle)
                {
                    // Update _systemCheckResult
                    if (!this.UpdateSystemCheckResult())
                    {
                        // Failed to UpdateSystemCheckResult()
                        needNextDiag = false;
                        // If the report cannot be read or parsed, the run is aborted and polling
                        // ends.
                        this._diagStatus = SystemCheckStatus.Abort;
                        NCBMLogger.Logger.LogMessage(ELogLevel.Warn, "SystemCheck.StatusMonitorThreadProc - Aborted (Failed to UpdateSystemCheckResult()");
                    }
                    else if (_systemCheckResult.TotalResult == ESystemCheckTotalResult.NoResult)
                    {
                        // NoResult, prepare next diag values
                        if (_requestStop)
                        {
                            // An idle device with no result after a stop request means the check
                            // was halted before producing a report, so the run ends as Abort
                            // rather than Stopped.
                            needNextDiag = false;
                            // stop is preceded
                            this._diagStatus = SystemCheckStatus.Abort;
                            NCBMLogger.Logger.LogMessage(ELogLevel.Info, "SystemCheck.StatusMonitorThreadProc - Aborted (requestStop)");
                        }
                        else if (prevProcess == SystemCheckProcessing.Idle)
                        {
                            // When this poll and the previous one both report Idle with no result,
                            // the device is treated as not having begun. Polling continues, and
                            // the stage is forced to CheckingValues so progress shows 5 percent.
                            this._diagStatus = SystemCheckStatus.Executing;
                            this._processingValue = SystemCheckProcessing.CheckingValues;
                            NCBMLogger.Logger.LogMessage(ELogLevel.Warn, "SystemCheck.StatusMonitorThreadProc - TotalResult==NoResult && _processingValue==Idle");
                        }
                        else
                        {
                            // A move from a working stage back to Idle without a result ends the
                            // run as Abort.
                            needNextDiag = false;
                            this._diagStatus = SystemCheckStatus.Abort;
                            NCBMLogger.Logger.LogMessage(ELogLevel.Warn, "SystemCheck.StatusMonitorThreadProc - Aborted (TotalResult==NoResult && _processingValue==Idle)");
                        }
                    }
                    else
                    {
                        // Operation is finished.
                        needNextDiag = false;
                        // A result is present, so the run has ended; _requestStop decides whether
                        // it is reported as Stopped or Finished.
                        if (_requestStop)
                        {
                            this._diagStatus = SystemCheckStatus.Stopped;
                            NCBMLogger.Logger.LogMessage(ELogLevel.Info, "SystemCheck.StatusMonitorThreadProc - (Stopped)");
                        }
                        else
                        {
                            this._diagStatus = SystemCheckStatus.Finished;
                            NCBMLogger.Logger.LogMessage(ELogLevel.Info, "SystemCheck.StatusMonitorThreadProc - (Finished)");
                        }
                    }
                }// End  if (currentProcess == SystemCheckProcessing.Idle)
                else
                {
                    // Operation is not finished.
                    this._diagStatus = SystemCheckStatus.Executing;
                    // Any non-idle stage keeps the loop running and resets the status to
                    // Executing, overwriting a Stopping value set by Stop.
                    needNextDiag = true;
                }

                // Progress and remaining time are recalculated after every poll that did not break
                // out, including the final one.
                UpdateProgressPercent();
                UpdateRemainedTime();
            }
            while (needNextDiag);

            // Reached after a normal end and after a DSTS failure alike, so once the run is over
            // callers see 100 percent and zero remaining time, whatever _diagStatus says.
            _progressPercent = 100;
            _estimatedRemainingTimeInSec = 0;
            // Clearing _checking last lets Start run again and turns a later Stop into a no-op.
            this._checking = false;
        }

        /// <summary>
        /// Maps each stage to a fixed percentage. Idle and unlisted stages keep the previous value,
        /// so progress does not drop back when the device reports Idle at the end.
        /// </summary>
        private void UpdateProgressPercent()
        {
            switch (_processingValue)
            {
                case SystemCheckProcessing.CheckingValues:
                    _progressPercent = 5;
                    break;
                case SystemCheckProcessing.CheckingCPU:
                    _progressPercent = 10;
                    break;
                case SystemCheckProcessing.CheckingRTC:
                    _progressPercent = 15;
                    break;
                // NowGCSystemOff shares 20 percent with the detector stage.
                case SystemCheckProcessing.NowGCSystemOff:
                case SystemCheckProcessing.CheckingDets:
                    _progressPercent = 20;
                    break;
                case SystemCheckProcessing.CheckingTempUnits:
                    _progressPercent = 40;
                    break;
                case SystemCheckProcessing.ChecingFlows:
                    _progressPercent = 60;
                    break;
                case SystemCheckProcessing.CheckingOverHeat:
                    _progressPercent = 90;
                    break;
                case SystemCheckProcessing.CheckingROMRAM:
                    _progressPercent = 95;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns false only when the DREP read fails or SetBytes rejects the data. Demo mode
        /// always returns true, after replacing the result with the demo's object.
        /// </summary>
        private bool UpdateSystemCheckResult()
        {
            if (this._isDemoMode)
            {
                this._systemCheckResult = _demoSystemCheck.GetSystemCheckResult();
            }
            else
            {
                UInt32 actBufSize = 0;
                // The DREP read fills the shared buffer and reports in actBufSize how many bytes
                // arrived.
                CRError ret = this._crComm.Read("DREP", ref _readBuffer, (uint)_readBuffer.Length, out actBufSize);
                if (ret != CRError.OK)
                {
                    return false;
                }
                // Copies exactly actBufSize bytes, so SetBytes sees only this report and none of
                // the bytes left in the buffer by earlier reads.
                byte[] readData_n = new byte[(int)actBufSize];
                System.Buffer.BlockCopy(_readBuffer, 0, readData_n, 0, (int)actBufSize);

                // The bytes are loaded into the existing result object, and its TotalResult is
                // what the monitor loop tests next.
                return this._systemCheckResult.SetBytes(readData_n);
            }

            return true;
        }
        /// <summary>
        /// DSTSValue to SystemCheckProcessing
        /// </summary>
        /// <param name="dstsValue"></param>
        /// <returns></returns>
        private SystemCheckProcessing DSTSValueToSystemCheckProcessing(DSTSValue dstsValue)
        {
            // Idle is the default, so any DSTS value not listed below is treated as Idle, and the
            // monitor loop then tries to read the result report.
            SystemCheckProcessing ret = SystemCheckProcessing.Idle;

            switch (dstsValue)
            {
                case DSTSValue.Idle:
                    ret = SystemCheckProcessing.Idle;
                    break;
                case DSTSValue.CheckingValues:
                    ret = SystemCheckProcessing.CheckingValues;
                    break;
                case DSTSValue.CheckingCPU:
                    ret = SystemCheckProcessing.CheckingCPU;
                    break;
                case DSTSValue.CheckingRTC:
                    ret = SystemCheckProcessing.CheckingRTC;
                    break;
                case DSTSValue.CheckingDets:
                    ret = SystemCheckProcessing.CheckingDets;
                    break;
                case DSTSValue.CheckingTempUnits:
                    ret = SystemCheckProcessing.CheckingTempUnits;
                    break;
                case DSTSValue.CheckingFlows:
                    ret = SystemCheckProcessing.ChecingFlows;
                    break;
                case DSTSValue.CheckingOverHeat:
                    ret = SystemCheckProcessing.CheckingOverHeat;
                    break;
                case DSTSValue.CheckingROMRAM:
                    ret = SystemCheckProcessing.CheckingROMRAM;
                    break;
                case DSTSValue.NowGCSystemOff:
                    ret = SystemCheckProcessing.NowGCSystemOff;
                    break;
            }

            return ret;
        }
        #endregion

        #region Members /Classes for eatimatedRemainingTimeInSec
        /// <summary>
        /// Computes the total estimate in seconds from the settings and from whether the system was
        /// on. CheckGC off gives 15. System on with flow control gives 300 + 120 = 420. System off
        /// without flow control gives 15 + 30 = 45, which is below 60 and becomes 90. System off
        /// with flow control gives 15 + 120 = 135.
        /// </summary>
        private void EstimateTotalTime(bool isSystemOnAtStart)
        {
            this._estimatedTotalTimeInSec = 15;
            this._estimatedRemainingTimeInSec = this._estimatedTotalTimeInSec;

            // With GC checks off, the 15-second default stands and the flow and floor adjustments
            // are skipped.
            if (!this._systemCheckSettings.CheckGC)
                return;

            // check GC

            if (isSystemOnAtStart)
                this._estimatedTotalTimeInSec = 5 + 295;

            if (this._systemCheckSettings.FlowControl)
                this._estimatedTotalTimeInSec += 120;
            else
                this._estimatedTotalTimeInSec += 30;

            // Only the system-off, no-flow-control case (45 seconds) falls below 60, so the total
            // becomes 90.
            if (this._estimatedTotalTimeInSec < 60)
            {
                this._estimatedTotalTimeInSec = 90;
            }
            this._estimatedRemainingTimeInSec = this._estimatedTotalTimeInSec;
        }

        /// <summary>
        /// Recomputes the remaining seconds from the stage after each poll. Early stages subtract a
        /// fixed amount from the total, NowGCSystemOff counts down by the polling interval,
        /// ChecingFlows jumps to 120, and the last two stages keep the current value.
        /// </summary>
        private void UpdateRemainedTime()
        {
            switch (this._processingValue)
            {
                case SystemCheckProcessing.Idle:
                    this._estimatedRemainingTimeInSec = this._estimatedTotalTimeInSec;
                    break;
                case SystemCheckProcessing.CheckingValues:
                    // For totals below 90 seconds the first three stages subtract 10, 15 and 20;
                    // larger totals subtract 5 in each. For example, a total of 420 in
                    // CheckingValues gives 415, and a total of 15 gives 5.
                    if (this._estimatedTotalTimeInSec < 90)
                        this._estimatedRemainingTimeInSec = this._estimatedTotalTimeInSec - 10;
                    else
                        this._estimatedRemainingTimeInSec = this._estimatedTotalTimeInSec - 5;
                    break;
                case SystemCheckProcessing.CheckingCPU:
                    if (this._estimatedTotalTimeInSec < 90)
                        this._estimatedRemainingTimeInSec = this._estimatedTotalTimeInSec - 15;
                    else
                        this._estimatedRemainingTimeInSec = this._estimatedTotalTimeInSec - 5;
                    break;
                case SystemCheckProcessing.CheckingRTC:
                    if (this._estimatedTotalTimeInSec < 90)
                        this._estimatedRemainingTimeInSec = this._estimatedTotalTimeInSec - 20;
                    else
                        this._estimatedRemainingTimeInSec = this._estimatedTotalTimeInSec - 5;
                    break;
                case SystemCheckProcessing.CheckingDets:
                    // For example, a total of 420 gives 360, while a total of 15 gives -45, which
                    // the check below turns into 120.
                    this._estimatedRemainingTimeInSec = this._estimatedTotalTimeInSec - 60;
                    break;
                case SystemCheckProcessing.NowGCSystemOff:
                    // Counts down by 2 seconds on each poll while the system is off.
                    this._estimatedRemainingTimeInSec -= _intervalMS / 1000;
                    break;
                case SystemCheckProcessing.ChecingFlows:
                    this._estimatedRemainingTimeInSec = 120;
                    break;
                case SystemCheckProcessing.CheckingOverHeat:
                    break;
                case SystemCheckProcessing.CheckingROMRAM:
                    break;
            }
            // Any negative result becomes 120 seconds; for example, a total of 15 in CheckingRTC
            // gives 15 - 20 = -5, which becomes 120.
            if (this._estimatedRemainingTimeInSec < 0)
            {
                this._estimatedRemainingTimeInSec = 120;
            }
        }
        #endregion

        #region Members /Classes for DownloadSetttings
        /// <summary>
        /// System check settings.
        /// </summary>
        private SystemCheckSettings _systemCheckSettings = new SystemCheckSettings();

        /// <summary>
        /// Download System check settings.
        /// </summary>
        private void DownloadSettings()
        {
            // In demo mode the settings go to the demo object and nothing is written to the
            // device.
            if (this._isDemoMode)
            {
                this._demoSystemCheck.SetSettings(this._systemCheckSettings);
                return;
            }

            // Collects pairs of parameter ID and float value, which GetBytes later serialises into
            // one DSET payload.
            FileWithHeaderWriteData writeData = new FileWithHeaderWriteData();

            #region Commands
            const string cmdASCC = "ASCC";
            const string cmdALCC = "ALCC";
            const string cmdCRCC = "CRCC";
            const string cmdLCDC = "LCDC";
            const string cmdFANC = "FANC";
            const string cmdASSC = "ASSC";

            const string cmdTESC = "TESC";
            const string cmdOHPC = "OHPC";
            const string cmdDCVC = "DCVC";
            // Each of these lists groups several device commands under one setting, and every
            // command in a group receives the same on/off value.
            var commandEnvironment = new List<string> { "RMTC", "ATMC" };
            const string cmdCAPC = "CAPC";
            var commandClock = new List<string> { "CPUC", "RTCC" };
            const string cmdDRMC = "DRMC";
            var commandDetADC = new List<string> { "DADC", "DRFC" };
            const string cmdDHVC = "DHVC";
            var commandDetIgnition = new List<string> { "DIPC", "DEIC" };
            const string cmdDEEC = "DEEC";
            var commandFCROM = new List<string> { "CRMC", "DARC", "ARMC" };
            var commandFCADC = new List<string> { "CADC", "DAAC", "AADC" };
            var commandFC = new List<string> { "CCTC", "PCTC", "MCTC", "HCTC", "RCTC", "ACTC" };

            // These commands are written as off on every run, whatever the settings say.
            var optionalCommands = new List<string> { "DENC", "DEDC", "CACC", "DGCC", "HGCC", "RGCC", "RSTC", "WDTC", "ROMC" };
            #endregion // Commands

            // Every command is resolved to its parameter ID with the GetSet command type.
            ECommandType commandType = ECommandType.GetSet;
            ushort paramId = 0;
            float value = 0f;
            const float valueON = 1f;
            const float valueOFF = 0f;

            #region ConsumablesCheck
            // Each consumables setting maps to one command, written as 1 when selected and 0
            // otherwise.
            if (this._systemCheckSettings.CheckConsumables)
            {
                paramId = CommandParameterIDProvider.CommandToID(cmdASCC, commandType);
                value = this._systemCheckSettings.Septum ? valueON : valueOFF;
                writeData.Append(paramId, value);

                paramId = CommandParameterIDProvider.CommandToID(cmdALCC, commandType);
                value = this._systemCheckSettings.Insert ? valueON : valueOFF;
                writeData.Append(paramId, value);

                paramId = CommandParameterIDProvider.CommandToID(cmdCRCC, commandType);
                value = this._systemCheckSettings.CRGCoolant ? valueON : valueOFF;
                writeData.Append(paramId, value);

                paramId = CommandParameterIDProvider.CommandToID(cmdLCDC, commandType);
                value = this._systemCheckSettings.LCDBackLight ? valueON : valueOFF;
                writeData.Append(paramId, value);

                paramId = CommandParameterIDProvider.CommandToID(cmdFANC, commandType);
                value = this._systemCheckSettings.Fan ? valueON : valueOFF;
                writeData.Append(paramId, value);

                paramId = CommandParameterIDProvider.CommandToID(cmdASSC, commandType);
                value = this._systemCheckSettings.AOCSyringe ? valueON : valueOFF;
                writeData.Append(paramId, value);
            }
            else
            {
                // clear all consumables settings
                var consumablesCommands = new List<string>
                {
                    cmdASCC, cmdALCC, cmdCRCC, cmdLCDC, cmdFANC, cmdASSC,
                };
                // When consumables checks are off, the same six commands are still written, all as
                // 0, so the payload sets each one explicitly.
                foreach (var cmd in consumablesCommands)
                {
                    paramId = CommandParameterIDProvider.CommandToID(cmd, commandType);
                    writeData.Append(paramId, valueOFF);
                }
            }
            #endregion // ConsumablesCheck

            #region GCCheck
            if (this._systemCheckSettings.CheckGC)
            {
                // temperature sensor
                paramId = CommandParameterIDProvider.CommandToID(cmdTESC, commandType);
                value = this._systemCheckSettings.TemperatureSensor ? valueON : valueOFF;
                writeData.Append(paramId, value);

                // OventTemp & TestPwm
                paramId = CommandParameterIDProvider.CommandToID(cmdOHPC, commandType);
                // OHPC follows the same TemperatureSensor setting as TESC; there is no separate
                // setting for it.
                value = this._systemCheckSettings.TemperatureSensor ? valueON : valueOFF;
                writeData.Append(paramId, value);

                // DCVoltages
                paramId = CommandParameterIDProvider.CommandToID(cmdDCVC, commandType);
                value = this._systemCheckSettings.DCVoltage ? valueON : valueOFF;
                writeData.Append(paramId, value);

                // Environment
                value = this._systemCheckSettings.Environment ? valueON : valueOFF;
                foreach (string cmd in commandEnvironment)
                {
                    paramId = CommandParameterIDProvider.CommandToID(cmd, commandType);
                    writeData.Append(paramId, value);
                }

                // Primary Pressure
                paramId = CommandParameterIDProvider.CommandToID(cmdCAPC, commandType);
                value = this._systemCheckSettings.PrimaryPress ? valueON : valueOFF;
                writeData.Append(paramId, value);

                // The CPU setting drives both CPUC and RTCC.
                value = this._systemCheckSettings.CPU ? valueON : valueOFF;
                foreach (string cmd in commandClock)
                {
                    paramId = CommandParameterIDProvider.CommandToID(cmd, commandType);
                    writeData.Append(paramId, value);
                }

                // DetROM
                paramId = CommandParameterIDProvider.CommandToID(cmdDRMC, commandType);
                value = this._systemCheckSettings.DetROM ? valueON : valueOFF;
                writeData.Append(paramId, value);

                // DetADC
                value = this._systemCheckSettings.DetADC ? valueON : valueOFF;
                foreach (string cmd in commandDetADC)
                {
                    paramId = CommandParameterIDProvider.CommandToID(cmd, commandType);
                    writeData.Append(paramId, value);
                }

                // HighVoltage
                paramId = CommandParameterIDProvider.CommandToID(cmdDHVC, commandType);
                value = this._systemCheckSettings.DetHighVoltage ? valueON : valueOFF;
                writeData.Append(paramId, value);

                // Ignition
                value = this._systemCheckSettings.DetIgnition ? valueON : valueOFF;
                foreach (string cmd in commandDetIgnition)
                {
                    paramId = CommandParameterIDProvider.CommandToID(cmd, commandType);
                    writeData.Append(paramId, value);
                }

                // ECDFrequency
                paramId = CommandParameterIDProvider.CommandToID(cmdDEEC, commandType);
                value = this._systemCheckSettings.ECDFrequency ? valueON : valueOFF;
                writeData.Append(paramId, value);

                // FlowControllerROM
                value = this._systemCheckSettings.FlowControllerROM ? valueON : valueOFF;
                foreach (string cmd in commandFCROM)
                {
                    paramId = CommandParameterIDProvider.CommandToID(cmd, commandType);
                    writeData.Append(paramId, value);
                }

                // FlowControllerADC
                value = this._systemCheckSettings.FlowControllerADC ? valueON : valueOFF;
                foreach (string cmd in commandFCADC)
                {
                    paramId = CommandParameterIDProvider.CommandToID(cmd, commandType);
                    writeData.Append(paramId, value);
                }

                // FlowControl
                value = this._systemCheckSettings.FlowControl ? valueON : valueOFF;
                foreach (string cmd in commandFC)
                {
                    paramId = CommandParameterIDProvider.CommandToID(cmd, commandType);
                    writeData.Append(paramId, value);
                }
            }
            else
            {
                // clear all GC settings
                var emptyCommands = new List<string>();
                // With GC checks off, every GC command is written as 0. The list holds the same
                // commands as the branch above, with OHPC added last instead of second.
                emptyCommands.Add(cmdTESC);
                emptyCommands.Add(cmdDCVC);
                emptyCommands.AddRange(commandEnvironment);
                emptyCommands.Add(cmdCAPC);
                emptyCommands.AddRange(commandClock);
                emptyCommands.Add(cmdDRMC);
                emptyCommands.AddRange(commandDetADC);
                emptyCommands.Add(cmdDHVC);
                emptyCommands.AddRange(commandDetIgnition);
                emptyCommands.Add(cmdDEEC);
                emptyCommands.AddRange(commandFCROM);
                emptyCommands.AddRange(commandFCADC);
                emptyCommands.AddRange(commandFC);
                emptyCommands.Add(cmdOHPC);

                foreach (var cmd in emptyCommands)
                {
                    paramId = CommandParameterIDProvider.CommandToID(cmd, commandType);
                    writeData.Append(paramId, valueOFF);
                }
            }
            #endregion // GCCheck

            #region Reset
            // The optional commands are appended after both sections, all as 0.
            foreach (var cmd in optionalCommands)
            {
                paramId = CommandParameterIDProvider.CommandToID(cmd, commandType);
                writeData.Append(paramId, valueOFF);
            }
            #endregion

            #region Send Command
            byte[] sendData = writeData.GetBytes();
            uint actBufSize = 0;
            // The whole payload is sent in one DSET write; actBufSize is not examined.
            CRError ret = this._crComm.Write("DSET", sendData, (uint)sendData.Length, out actBufSize);
            if (ret != CRError.OK)
            {
                // A failed write throws here; Start catches it, marks the run aborted and rethrows
                // it.
                throw new InvalidOperationException();
            }
            #endregion // Send Command
        }
        #endregion

    }
}
