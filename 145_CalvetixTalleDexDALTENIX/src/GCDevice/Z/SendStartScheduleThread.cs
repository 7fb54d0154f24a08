/*
 * Runs a background wait that ends by sending the SSS2 start-schedule command. The worker first
 * polls SYSP once a second until the system is on, GSYS drops, an abort is requested, or a limit
 * derived from the STRT parameter runs out. It then waits for a GC status other than Baking or
 * SystemCheck, then about ten seconds at most for data acquisition to report processing, and sends
 * SSS2 unless aborted. Start resets the flags and launches the worker, Abort joins it, and
 * IsWaiting and SentStartSchedule expose its progress.
 */
using System;
using System.Linq;
using System.Threading;

using Calvetix.TalleDex.DALTENIX.Def;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    internal class SendStartScheduleThread
    {
        /// <summary>
        /// True from Start until the worker reaches its end, whether or not SSS2 was sent.
        /// </summary>
        private bool _waitingStart = false;
        /// <summary>
        /// Set just before SSS2 is sent, so it stays true even when the send throws.
        /// </summary>
        private bool _sentStartSchedule = false;

        private GCDevice.Common.GCMonit _gcMonit = null;
        private Comn.GCCmd _gcCmd = null;
        private GCDevice.Common.GCParam _gcParam = null;

        private GCAD _gcAD = null;

        private Thread _thread = null;
        /// <summary>
        /// Polled by the worker between sleeps; Abort sets it and joins, so an abort takes effect
        /// only at the worker's next check.
        /// </summary>
        private bool _requestAbort = false;

        /// <summary>
        /// Limits WarningStartTimeInfinite to one firing per Start.
        /// </summary>
        private bool _alreadyFiredWarningStartTimeInfinite = false;
        public event EventHandler WarningStartTimeInfinite;

        public SendStartScheduleThread(Comn.GCCmd gcCmd, GCDevice.Common.GCMonit gcMonit, GCDevice.Common.GCParam gcParam, GCAD gcAD)
        {
            _gcMonit = gcMonit;
            _gcParam = gcParam;
            _gcCmd = gcCmd;
            _gcAD = gcAD;
        }

        public void Start()
        {
            // Stops and joins the previous worker before the flags below are reset for the new
            // one.
            if (_thread != null)
            {
                Abort();
            }

            _requestAbort = false;
            _waitingStart = true;
            _sentStartSchedule = false;
            _alreadyFiredWarningStartTimeInfinite = false;
            _thread = new Thread(new ThreadStart(this.ThreadProc));
            _thread.Start();

        }

        public void Abort()
        {
            if (_thread != null)
            {
                try
                {
                    if (_thread.IsAlive == true)
                    {
                        // Only a live thread is signalled and joined; the finally clears the
                        // reference and the flag even if Join throws.
                        _requestAbort = true;
                        _thread.Join();
                    }
                }
                finally
                {
                    _thread = null;
                    _requestAbort = false;
                }
            }
        }

        public bool IsWaiting()
        {
            return _waitingStart;
        }

        public bool SentStartSchedule()
        {
            return _sentStartSchedule;
        }

        private void ThreadProc()
        {
            SysProgStat sysprog = SysProgStat.SysOff;

            // Check Start Time
            float _strt = _gcParam.GetValue<float>("STRT");
            // Default limit of 180 one-second passes, used when STRT is out of range.
            int MaxLoopCount = 3 * 60; // 3 min. (Default)
            if ((0 < _strt) && (_strt <= 6000))
            {
                // STRT is scaled by 60 after adding one: STRT 10 gives (10 + 1) * 60 = 660 passes,
                // about 11 minutes of polling.
                MaxLoopCount = (int)((float)(_strt + 1) * 60);
            }
            else if (_strt == 9999)
            {
                // 9999 lifts the limit to int.MaxValue; other values, including 0 and negatives,
                // keep the default 180.
                MaxLoopCount = int.MaxValue;
            }

            int loopCount = 0;
            do
            {
                // Requested Abort?
                if (_requestAbort == true)
                {
                    NCBMLogger.Logger.LogMessage(
                        ELogLevel.Info,
                        "SendStartScheduleThread.ThreadProc() break by RequestAbort");
                    break;
                }

                // Monitoring System Status by GCMonit
                sysprog = _gcMonit.GetValue<SysProgStat>("SYSP");
                if (sysprog == SysProgStat.SysOn)
                {
                    NCBMLogger.Logger.LogMessage(
                        ELogLevel.Info,
                        "SendStartScheduleThread.ThreadProc() break by SYSP == SysProgStat.SysOn");
                    break;
                }
                else if (sysprog == SysProgStat.StrtTime)
                {
                    // OK let's go on
                }
                else if (sysprog == SysProgStat.StartTimeInfinite)
                {
                    NCBMLogger.Logger.LogMessage(
                        ELogLevel.Warn,
                        "SendStartScheduleThread.ThreadProc() break by SYSP == SysProgStat.StartTimeInfinite");
                    FireNotifyStartTimeInfiniteEvent();
                }
                else
                {
                    // Monitoring GSYS
                    if (!IsGSYSOn())
                    {
                        NCBMLogger.Logger.LogMessage(
                            ELogLevel.Info,
                            "SendStartScheduleThread.ThreadProc() break by GSYS == 0");
                        break;
                    }
                }

                Thread.Sleep(1000);

                // Check MaxLoopCount
                loopCount++;
                // The loop stops once loopCount exceeds the limit, so the default allows 181
                // passes. Every exit, including an abort, goes on to the steps below; an abort
                // only suppresses the final send.
                if (MaxLoopCount < loopCount)
                {
                    NCBMLogger.Logger.LogMessage(
                        ELogLevel.Info,
                        "SendStartScheduleThread.ThreadProc() break by MaxLoopCount <Wait System On>");
                    break;
                }

            } while (sysprog != SysProgStat.SysOn);

            // Is GC Ready to Start Schedule ?
            bool isGCStatusOKtoStartSchedule = IsGCStatusOKtoStartSchedule();
            if (isGCStatusOKtoStartSchedule == false)
            {
                NCBMLogger.Logger.LogMessage(
                    ELogLevel.Warn,
                    "SendStartScheduleThread.ThreadProc() <GCStatus NG>");
                // No time limit here: while the GC is Baking or in SystemCheck the worker re-reads
                // the status every second and leaves only on a good status or an abort.
                for (; ; )
                {
                    Thread.Sleep(1000);

                    if (_requestAbort == true)
                    {
                        NCBMLogger.Logger.LogMessage(
                            ELogLevel.Info,
                            "SendStartScheduleThread.ThreadProc() break by RequestAbort <Wait GCStatus OK>");
                        break;
                    }

                    isGCStatusOKtoStartSchedule = IsGCStatusOKtoStartSchedule();
                    if (isGCStatusOKtoStartSchedule == true)
                    {
                        break;
                    }
                }
            }


            // Monitoring DataAcquisition Start
            bool noProcessing = (_gcAD != null) ? _gcAD.NowDataAcqProcessing : false;
            // noProcessing holds NowDataAcqProcessing, and the loop waits until it is true; with a
            // null GCAD it stays false, so the wait runs to its limit.
            if (noProcessing == false)
            {
                loopCount = 0;
                // loopCount must exceed 20 to stop, so the wait is at most 21 half-second passes,
                // about 10.5 seconds, and it does not check _requestAbort.
                MaxLoopCount = 20; // 0.5 x 20 = 10 sec
                do
                {
                    NCBMLogger.Logger.LogMessage(
                            ELogLevel.Info,
                            "SendStartScheduleThread.ThreadProc() Wait Data Acq In");

                    Thread.Sleep(500);

                    noProcessing = (_gcAD != null) ? _gcAD.NowDataAcqProcessing : false;
                    if (noProcessing == true)
                    {
                        NCBMLogger.Logger.LogMessage(
                            ELogLevel.Info,
                            "SendStartScheduleThread.ThreadProc() break by Data Acq Started");
                        break;
                    }

                    // Check MaxLoopCount
                    loopCount++;
                    if (MaxLoopCount < loopCount)
                    {
                        NCBMLogger.Logger.LogMessage(
                            ELogLevel.Warn,
                            "SendStartScheduleThread.ThreadProc() break by MaxLoopCount <Wait Data Acq>");
                        break;
                    }

                } while (noProcessing == false);
            }

            // Requested Abort?
            if (_requestAbort == false)
            {
                // Wait 1 sec
                Thread.Sleep(1000);

                // Reached only without an abort, one second after the data acquisition wait.
                SendStartSchedule();
            }

            // Cleared at the end of the worker whether SSS2 was sent or skipped by an abort.
            _waitingStart = false;

        }

        private bool IsGSYSOn()
        {
            int gsys = 0;
            _gcCmd.GetValue<int>("GSYS", out gsys);
            // Only a GSYS value of exactly 1 counts as on.
            if (gsys == 1) { return true; }
            return false;
        }

        private bool IsGCStatusOKtoStartSchedule()
        {
            bool retVal = true;
            GC2Def.GCStatus gcStatus = _gcMonit.GCStatus;
            // Only Baking and SystemCheck block the start; every other status is accepted.
            switch (gcStatus)
            {
                case GC2Def.GCStatus.Baking: // 0x07
                    retVal = false;
                    break;

                case GC2Def.GCStatus.SystemCheck: // 0x0B
                    retVal = false;
                    break;

                default:
                    retVal = true;
                    break;
            }
            if (retVal == false)
            {
                NCBMLogger.Logger.LogMessage(
                    ELogLevel.Warn,
                    string.Format(
                    "SendStartScheduleThread.IsGCStatusOKtoStartSchedule() <GCStatus:{0}>",
                    gcStatus.ToString()));
            }
            return retVal;
        }

        private void SendStartSchedule()
        {
            // Set before the command, so a failed SSS2 still reports as sent; the exception is
            // logged, not rethrown, and the worker ends normally.
            _sentStartSchedule = true;
            try
            {
                NCBMLogger.Logger.LogMessage(
                    ELogLevel.Info,
                    string.Format(
                    "GCStatus:{0}",
                    _gcMonit.GCStatus.ToString()));

                _gcCmd.CmdExec("SSS2");

                NCBMLogger.Logger.LogMessage(
                    ELogLevel.Info,
                    "SendStartScheduleThread.SendStartSchedule() Send SSS2");
            }
            catch (Exception ex)
            {
                NCBMLogger.Logger.LogException(
                    ELogLevel.Error,
                    "SendStartScheduleThread.SendStartSchedule() Failed SSS2",
                    ex);
            }
            return;
        }
        
        private void FireNotifyStartTimeInfiniteEvent()
        {
            // A repeated StartTimeInfinite reading in the same run returns here, so listeners are
            // told at most once per Start.
            if (_alreadyFiredWarningStartTimeInfinite == true) { return; }
            _alreadyFiredWarningStartTimeInfinite = true;

            // With no subscriber the warning is only logged, and the once-only flag is already
            // set.
            if (WarningStartTimeInfinite != null)
            {
                WarningStartTimeInfinite(this, new EventArgs());
                NCBMLogger.Logger.LogMessage(
                    ELogLevel.Warn,
                    "SendStartScheduleThread.FireNotifyStartTimeInfiniteEvent() FireEvent");
            }
            else
            {
                NCBMLogger.Logger.LogMessage(
                    ELogLevel.Warn,
                    "SendStartScheduleThread.FireNotifyStartTimeInfiniteEvent() FireEvent (but Event not connected)");
            }
            return;
        }
    }
}
