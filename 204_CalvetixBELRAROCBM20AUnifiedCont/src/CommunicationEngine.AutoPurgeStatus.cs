/*
 * Runs the auto-purge sequence on the connected device and delivers error notifications from
 * background threads. UpdateAutoPurgeStatus is meant to be polled: it reads three status words
 * from _lmon, moves each step in _autoPurge.Status from Wait to Purging to Done, and recomputes
 * per-step progress, overall progress and total and remaining minutes. DoPreAutoPurgePhase and
 * DoPostAutoPurgePhase bracket a run, and the Cancel methods send stop commands and mark steps as
 * cancelled. Device commands go through _cbmCommand while holding the _cbmDevice lock. Errors are
 * queued by NotifyCommError and NotifyCbmError and raised as events by two dedicated threads,
 * which wait on their own signals, as ShutdownThreadProc does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CbmNet;

namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
    public partial class CommunicationEngine : ICbmConnection
    {
        /// <summary>
        /// Background loop that runs the shutdown sequence each time _shutdownEvent is signalled.
        /// It does nothing when the device is not connected.
        /// </summary>
        void ShutdownThreadProc()
        {
            while (true)
            {
                try
                {
                    // Any exception from the wait, such as one from a disposed handle, leaves the
                    // loop and ends the thread.
                    _shutdownEvent.WaitOne();
                }
                catch (Exception)
                {
                    break;
                }

                if (Connected)
                {
                    // Commands to the device are serialized on _cbmDevice, so this sequence never
                    // interleaves with commands sent by other threads that take the same lock.
                    lock (_cbmDevice)
                    {
                        _cbmCommand.Exec("BCH.END");
                    }

                    SetActOn(false);

                    // The first 500 ms pause comes before the state is read. The loop below then
                    // checks ActOn, PumpOn and OvenOn every 500 ms and continues only once all
                    // three read false. There is no exit other than those flags clearing.
                    Thread.Sleep(500);

                    while (ActOn || PumpOn || OvenOn)
                    {
                        Thread.Sleep(500);
                    }

                    // The setting is read once, so the ANTIRUS 1 and ANTIRUS 0 commands are always
                    // sent as a pair, even if the configuration changes during the one-second
                    // pause.
                    bool useSampler = _componentConfig.IsSamplerUsed;

                    if (useSampler)
                    {
                        lock (_cbmDevice)
                        {
                            _cbmCommand.Exec("ANTIRUS 1");
                        }
                    }

                    // Sleep is set between the two sampler commands. The sampler then gets one
                    // second before ANTIRUS 0 is sent.
                    Sleep = true;

                    Thread.Sleep(1000);

                    if (useSampler)
                    {
                        lock (_cbmDevice)
                        {
                            _cbmCommand.Exec("ANTIRUS 0");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cancels the sampler step (LineStatus index 4) only while it is Wait or Purging.
        /// Otherwise it returns 0 without sending anything. The device command depends on state:
        /// when purging on a SIL30A sampler it sends IPURGE, and in every other case SIL.APG. The
        /// return code from Exec is returned unchanged.
        /// </summary>
        int CancelSamplerLine(int line)
        {
            int rc = 0;

            if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Wait
                || _autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Purging)
            {
                if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Purging)
                {
                    if (LCID.IsSIL30A(_componentConfig.Sampler.ID))
                    {
                        lock (_cbmDevice)
                        {
                            rc = _cbmCommand.Exec("IPURGE");
                        }
                    }
                    else
                    {
                        lock (_cbmDevice)
                        {
                            rc = _cbmCommand.Exec("SIL.APG");
                        }
                    }
                }
                else
                {
                    lock (_cbmDevice)
                    {
                        rc = _cbmCommand.Exec("SIL.APG");
                    }
                }

                // Status is changed only when the command returns 0. Each sampler sub-step that is
                // still Wait or Purging becomes Cancel, and then the entry at the caller's index
                // does too. Sub-steps already Done keep their state.
                if (rc == 0)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (_autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Wait
                            || _autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Purging)
                        {
                            _autoPurge.Status.SamplerStatus[i] = EnumAutoPurgeStatus.Cancel;
                        }
                    }

                    _autoPurge.Status.LineStatus[line] = EnumAutoPurgeStatus.Cancel;
                }

                // Code -13 is queued whether or not the command succeeded, but only when the step
                // was active.
                NotifyCbmError(-13, null);
            }

            return rc;
        }

        /// <summary>
        /// Cancels the initial-concentration step (LineStatus index 5) by setting INICONC to 0. It
        /// follows the same pattern as CancelSamplerLine: the step is marked Cancel only on a zero
        /// return code, and -21 is queued whenever the step was active.
        /// </summary>
        int CancelInitConc()
        {
            int rc = 0;

            if (_autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Wait
                || _autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Purging)
            {
                lock (_cbmDevice)
                {
                    rc = _cbmCommand.Set("INICONC", 0f);
                }

                if (rc == 0)
                {
                    _autoPurge.Status.LineStatus[5] = EnumAutoPurgeStatus.Cancel;
                }

                NotifyCbmError(-21, null);
            }

            return rc;
        }

        /// <summary>
        /// Cancels the final wait step (LineStatus index 6, timed by Method.WaitTime). It sends no
        /// device command, so the change is to status only, and -22 is queued.
        /// </summary>
        void CancelWarmUp()
        {
            if (_autoPurge.Status.LineStatus[6] == EnumAutoPurgeStatus.Wait
                || _autoPurge.Status.LineStatus[6] == EnumAutoPurgeStatus.Purging)
            {
                _autoPurge.Status.LineStatus[6] = EnumAutoPurgeStatus.Cancel;

                NotifyCbmError(-22, null);
            }
        }

        /// <summary>
        /// Queues one notification describing which sampler sub-step is being skipped. It returns
        /// at once unless some LineStatus entry is Purging.
        /// </summary>
        void NotifySamplerLineSkip()
        {
            if (_autoPurge.Status.LineStatus.Count(state => state == EnumAutoPurgeStatus.Purging) == 0)
                return;

            // Sub-steps are checked in the order 0, 3, 1, 2, and only the first one found Purging
            // produces a code. The code chosen also depends on SamplerRinseType or
            // SamplerRinsingPortSolution.
            if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Purging)
            {
                NotifyCbmError(-14, null);
            }
            else if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Purging)
            {
                if (_autoPurge.Method.SamplerRinseType == 2)
                {
                    NotifyCbmError(-20, null);
                }
                else
                {
                    NotifyCbmError(-15, null);
                }
            }
            else if (_autoPurge.Status.SamplerStatus[1] == EnumAutoPurgeStatus.Purging)
            {
                if (_autoPurge.Method.SamplerRinsingPortSolution == 1)
                {
                    NotifyCbmError(-18, null);
                }
                else
                {
                    NotifyCbmError(-16, null);
                }
            }
            else if (_autoPurge.Status.SamplerStatus[2] == EnumAutoPurgeStatus.Purging)
            {
                if (_autoPurge.Method.SamplerRinsingPortSolution == 1)
                {
                    NotifyCbmError(-17, null);
                }
                else
                {
                    NotifyCbmError(-19, null);
                }
            }
        }

        /// <summary>
        /// Starts a run. KeyLock is set first, then every step status is reset by InitializeStatus,
        /// and only then is the state set to Run, so a poller that sees Run never sees the previous
        /// run's statuses.
        /// </summary>
        void DoPreAutoPurgePhase()
        {
            KeyLock = true;
            _autoPurge.InitializeStatus();
            _autoPurge.State = EnumAutoPurgeRunState.Run;
        }

        /// <summary>
        /// Ends a run with the given state. KeyLock is released only for a stand-alone run;
        /// otherwise it stays set for whatever owns the lock.
        /// </summary>
        void DoPostAutoPurgePhase(EnumAutoPurgeRunState state)
        {
            _autoPurge.State = state;

            if (_autoPurge.IsStandAlone)
            {
                KeyLock = false;
            }

            // Only Done (-7) and Error (-6) queue a notification. Any other final state is
            // recorded silently.
            if (state == EnumAutoPurgeRunState.Done)
            {
                NotifyCbmError(-7, null);
            }

            if (state == EnumAutoPurgeRunState.Error)
            {
                NotifyCbmError(-6, null);
            }
        }

        /// <summary>
        /// Polled update of the auto-purge status. It returns false without touching any state when
        /// the device is disconnected or in error. Otherwise it returns true while any of steps 0
        /// to 5 is still Wait or Purging, and false once they are all finished or cancelled. Step 6
        /// (the wait step) is updated here but does not affect the return value.
        /// </summary>
        bool UpdateAutoPurgeStatus()
        {
            if (!Connected)
                return false;

            if (IsError)
                return false;

            // The three status words are read once at the start, so every decision in this pass
            // uses the same snapshot.
            uint status1 = _lmon.STATUS1;
            uint status2 = _lmon.STATUS2;
            uint status3 = _lmon.STATUS3;

            // Line A,B,C,D
            for (var line = 0; line < 4; line++)
            {
                // PurgeLine values 1 to 4 select bits 0 to 3 of STATUS2. Any other value leaves
                // lineBit at 0, and that line's status is left as it is. For example, PurgeLine[2]
                // = 3 makes line C follow bit 0x4.
                uint lineBit = 0;

                switch (_autoPurge.Method.PurgeLine[line])
                {
                    case 1:
                        lineBit = 0x00000001u;
                        break;

                    case 2:
                        lineBit = 0x00000002u;
                        break;

                    case 3:
                        lineBit = 0x00000004u;
                        break;

                    case 4:
                        lineBit = 0x00000008u;
                        break;
                }

                if (lineBit != 0)
                {
                    if ((status2 & lineBit) != 0)
                    {
                        // A step goes from Wait to Purging when its bit is seen set, and from
                        // Purging to Done when the bit is seen clear. A step in Wait whose bit is
                        // clear stays in Wait, and Done or Cancel never change here.
                        if (_autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Wait)
                        {
                            // Masking with int.MaxValue keeps tick counts non-negative. There is
                            // one shared start time and elapsed time for whichever step is
                            // currently purging, so starting a step resets the timer for all of
                            // them.
                            _autoPurge.CurrentStartTime = Environment.TickCount & int.MaxValue;
                            _autoPurge.CurrentElapsedTime = 0;

                            _autoPurge.Status.LineStatus[line] = EnumAutoPurgeStatus.Purging;
                        }
                        else if (_autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Purging)
                        {
                            var currentTime = Environment.TickCount & int.MaxValue;

                            // This handles a wrap of the masked tick count. For example, with
                            // start = int.MaxValue - 100 and current = 50, the elapsed time is 100
                            // + 50 = 150 ms instead of a negative difference.
                            _autoPurge.CurrentElapsedTime = (currentTime > _autoPurge.CurrentStartTime) ?
                                currentTime - _autoPurge.CurrentStartTime :
                                    int.MaxValue - _autoPurge.CurrentStartTime + currentTime;
                        }
                    }
                    else
                    {
                        if (_autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Purging)
                        {
                            _autoPurge.Status.LineStatus[line] = EnumAutoPurgeStatus.Done;
                        }
                    }
                }
            }

            // Sampler timer changes are collected in two flags and applied once after all
            // sub-steps are checked. A start, if requested, is applied before an update, so a
            // sub-step that has just started gets an elapsed time near zero.
            if (_autoPurge.Method.PurgeSampler)
            {
                var startCurrentTimer = false;
                var updateCurrentTimer = false;

                if (LCID.IsSIL30A(_componentConfig.Sampler.ID))
                {
                    // With RNSTYPE 2, sub-steps 0 and 3 need bit 0x08000000 as well as their own
                    // purging bit. Sub-steps 1 and 2 follow bits 0x10000000 and 0x20000000 alone.
                    // The other rinse types track only sub-steps 0 and 3.
                    if (_ltbl.Par2.RNSTYPE == 2)
                    {
                        if ((status2 & 0x08000000u) != 0
                            && (status2 & STATUS2_IPURGING_INJ) != 0)
                        {
                            if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Wait)
                            {
                                startCurrentTimer = true;

                                _autoPurge.Status.SamplerStatus[0] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Purging)
                            {
                                updateCurrentTimer = true;
                            }
                        }
                        else
                        {
                            if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Purging)
                            {
                                _autoPurge.Status.SamplerStatus[0] = EnumAutoPurgeStatus.Done;
                            }
                        }

                        if ((status2 & 0x08000000u) != 0
                            && (status2 & STATUS2_IPURGING_RNS) != 0)
                        {
                            if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Wait)
                            {
                                startCurrentTimer = true;

                                _autoPurge.Status.SamplerStatus[3] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Purging)
                            {
                                updateCurrentTimer = true;
                            }
                        }
                        else
                        {
                            if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Purging)
                            {
                                _autoPurge.Status.SamplerStatus[3] = EnumAutoPurgeStatus.Done;
                            }
                        }

                        if ((status2 & 0x10000000u) != 0)
                        {
                            if (_autoPurge.Status.SamplerStatus[1] == EnumAutoPurgeStatus.Wait)
                            {
                                startCurrentTimer = true;

                                _autoPurge.Status.SamplerStatus[1] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[1] == EnumAutoPurgeStatus.Purging)
                            {
                                updateCurrentTimer = true;
                            }
                        }
                        else
                        {
                            if (_autoPurge.Status.SamplerStatus[1] == EnumAutoPurgeStatus.Purging)
                            {
                                _autoPurge.Status.SamplerStatus[1] = EnumAutoPurgeStatus.Done;
                            }
                        }

                        if ((status2 & 0x20000000u) != 0)
                        {
                            if (_autoPurge.Status.SamplerStatus[2] == EnumAutoPurgeStatus.Wait)
                            {
                                startCurrentTimer = true;

                                _autoPurge.Status.SamplerStatus[2] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[2] == EnumAutoPurgeStatus.Purging)
                            {
                                updateCurrentTimer = true;
                            }
                        }
                        else
                        {
                            if (_autoPurge.Status.SamplerStatus[2] == EnumAutoPurgeStatus.Purging)
                            {
                                _autoPurge.Status.SamplerStatus[2] = EnumAutoPurgeStatus.Done;
                            }
                        }
                    }
                    else
                    {
                        if ((status2 & STATUS2_IPURGING_RNS) != 0)
                        {
                            if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Wait)
                            {
                                startCurrentTimer = true;

                                _autoPurge.Status.SamplerStatus[3] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Purging)
                            {
                                updateCurrentTimer = true;
                            }
                        }
                        else
                        {
                            if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Purging)
                            {
                                _autoPurge.Status.SamplerStatus[3] = EnumAutoPurgeStatus.Done;
                            }
                        }

                        if ((status2 & STATUS2_IPURGING_INJ) != 0)
                        {
                            if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Wait)
                            {
                                startCurrentTimer = true;

                                _autoPurge.Status.SamplerStatus[0] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Purging)
                            {
                                updateCurrentTimer = true;
                            }
                        }
                        else
                        {
                            if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Purging)
                            {
                                _autoPurge.Status.SamplerStatus[0] = EnumAutoPurgeStatus.Done;
                            }
                        }
                    }

                    // On a SIL30A sampler, LineStatus[4] is derived from the sub-steps. It becomes
                    // Purging when any sub-step is purging, and Done once none are, but only after
                    // it has first become Purging.
                    var asamplerRunning = false;

                    for (var i = 0; i < 4; i++)
                    {
                        if (_autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Purging)
                        {
                            asamplerRunning = true;
                            break;
                        }
                    }

                    if (asamplerRunning)
                    {
                        if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Wait)
                        {
                            _autoPurge.Status.LineStatus[4] = EnumAutoPurgeStatus.Purging;
                        }
                    }
                    else
                    {
                        if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Purging)
                        {
                            _autoPurge.Status.LineStatus[4] = EnumAutoPurgeStatus.Done;
                        }
                    }
                }
                else
                {
                    // Other samplers have no sub-steps. LineStatus[4] follows the STATUS1_PURGE
                    // bit directly.
                    if ((status1 & STATUS1_PURGE) != 0)
                    {
                        if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Wait)
                        {
                            startCurrentTimer = true;

                            _autoPurge.Status.LineStatus[4] = EnumAutoPurgeStatus.Purging;
                        }
                        else if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Purging)
                        {
                            updateCurrentTimer = true;
                        }
                    }
                    else
                    {
                        if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Purging)
                        {
                            _autoPurge.Status.LineStatus[4] = EnumAutoPurgeStatus.Done;
                        }
                    }
                }

                if (startCurrentTimer)
                {
                    _autoPurge.CurrentStartTime = Environment.TickCount & int.MaxValue;
                    _autoPurge.CurrentElapsedTime = 0;
                }


                if (updateCurrentTimer)
                {
                    var currentTime = Environment.TickCount & int.MaxValue;

                    _autoPurge.CurrentElapsedTime = (currentTime > _autoPurge.CurrentStartTime) ?
                        currentTime - _autoPurge.CurrentStartTime :
                            int.MaxValue - _autoPurge.CurrentStartTime + currentTime;
                }
            }

            // The initial-concentration step (index 5) follows bit 0x80 of STATUS3 with the same
            // Wait, Purging and Done rules, and shares the same timer.
            if (_autoPurge.Method.InitConc)
            {
                if ((status3 & 0x00000080u) != 0)
                {
                    if (_autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Wait)
                    {
                        _autoPurge.CurrentStartTime = Environment.TickCount & int.MaxValue;
                        _autoPurge.CurrentElapsedTime = 0;

                        _autoPurge.Status.LineStatus[5] = EnumAutoPurgeStatus.Purging;
                    }
                    else if (_autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Purging)
                    {
                        var currentTime = Environment.TickCount & int.MaxValue;

                        _autoPurge.CurrentElapsedTime = (currentTime > _autoPurge.CurrentStartTime) ?
                            currentTime - _autoPurge.CurrentStartTime :
                                int.MaxValue - _autoPurge.CurrentStartTime + currentTime;
                    }
                }
                else
                {
                    if (_autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Purging)
                    {
                        _autoPurge.Status.LineStatus[5] = EnumAutoPurgeStatus.Done;
                    }
                }
            }

            // Both totals are in seconds. A waiting step adds its full time to both. A purging
            // step adds its full time to the total and the unelapsed part to the remainder. A done
            // step adds its time only to the total. Cancelled steps add nothing.
            var totalTime = 0;
            var remainTime = 0;

            for (var line = 0; line < 4; line++)
            {
                if (_autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Wait)
                {
                    _autoPurge.Status.LineProgress[line] = 0;

                    totalTime += _autoPurge.Method.PurgeTime[line] * 60;
                    remainTime += _autoPurge.Method.PurgeTime[line] * 60;
                }
                else if (_autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Purging)
                {
                    // The elapsed time is in milliseconds, so dividing by 10 and then by the
                    // step's seconds gives 100 when the elapsed time equals the configured time.
                    // For example, 5 minutes = 300 s and 150000 ms elapsed gives 150000 / 10 / 300
                    // = 50. While purging, the value is held below FLOWPROGRAM_START_INDEX, and
                    // that index is reserved for Done.
                    _autoPurge.Status.LineProgress[line] = _autoPurge.CurrentElapsedTime / 10 / (_autoPurge.Method.PurgeTime[line] * 60);
                    if (_autoPurge.Status.LineProgress[line] >= FLOWPROGRAM_START_INDEX)
                        _autoPurge.Status.LineProgress[line] = FLOWPROGRAM_START_INDEX - 1;

                    totalTime += _autoPurge.Method.PurgeTime[line] * 60;

                    var estimatedRemainTime = _autoPurge.Method.PurgeTime[line] * 60;

                    // If the elapsed time overruns the configured time, the remainder would be
                    // negative, so it is left out rather than reducing remainTime.
                    estimatedRemainTime -= _autoPurge.CurrentElapsedTime / 1000;

                    if (estimatedRemainTime > 0)
                    {
                        remainTime += estimatedRemainTime;
                    }
                }
                else if (_autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Done)
                {
                    _autoPurge.Status.LineProgress[line] = FLOWPROGRAM_START_INDEX;

                    totalTime += _autoPurge.Method.PurgeTime[line] * 60;
                }
            }

            // A SIL30A sampler reports progress per sub-step through SamplerProgress and
            // SamplerPurgeTime[0..3]. Other samplers report it as a single LineProgress[4] timed
            // by SamplerPurgeTime[0]. SamplerPurgeTime values are truncated to whole seconds by
            // the int cast.
            if (LCID.IsSIL30A(_componentConfig.Sampler.ID))
            {
                for (var line = 0; line < 4; line++)
                {
                    if (_autoPurge.Status.SamplerStatus[line] == EnumAutoPurgeStatus.Wait)
                    {
                        _autoPurge.Status.SamplerProgress[line] = 0;

                        totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[line] * 60);
                        remainTime += (int)(_autoPurge.Method.SamplerPurgeTime[line] * 60);
                    }
                    else if (_autoPurge.Status.SamplerStatus[line] == EnumAutoPurgeStatus.Purging)
                    {
                        _autoPurge.Status.SamplerProgress[line] = _autoPurge.CurrentElapsedTime / 10
                            / (int)(_autoPurge.Method.SamplerPurgeTime[line] * 60);
                        if (_autoPurge.Status.SamplerProgress[line] >= FLOWPROGRAM_START_INDEX)
                            _autoPurge.Status.SamplerProgress[line] = FLOWPROGRAM_START_INDEX - 1;

                        totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[line] * 60);

                        var estimatedRemainTime = (int)(_autoPurge.Method.SamplerPurgeTime[line] * 60);

                        estimatedRemainTime -= _autoPurge.CurrentElapsedTime / 1000;

                        if (estimatedRemainTime > 0)
                        {
                            remainTime += estimatedRemainTime;
                        }
                    }
                    else if (_autoPurge.Status.SamplerStatus[line] == EnumAutoPurgeStatus.Done)
                    {
                        _autoPurge.Status.SamplerProgress[line] = FLOWPROGRAM_START_INDEX;

                        totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[line] * 60);
                    }
                }
            }
            else
            {
                if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Wait)
                {
                    _autoPurge.Status.LineProgress[4] = 0;

                    totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);
                    remainTime += (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);
                }
                else if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Purging)
                {
                    _autoPurge.Status.LineProgress[4] = _autoPurge.CurrentElapsedTime / 10 / (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);
                    if (_autoPurge.Status.LineProgress[4] >= FLOWPROGRAM_START_INDEX)
                        _autoPurge.Status.LineProgress[4] = FLOWPROGRAM_START_INDEX - 1;

                    totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);

                    var estimatedRemainTime = (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);

                    estimatedRemainTime -= _autoPurge.CurrentElapsedTime / 1000;

                    if (estimatedRemainTime > 0)
                    {
                        remainTime += estimatedRemainTime;
                    }
                }
                else if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Done)
                {
                    _autoPurge.Status.LineProgress[4] = FLOWPROGRAM_START_INDEX;

                    totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);
                }
            }

            // The initial-concentration step is timed by InitConcTime. Its status is counted here
            // even when Method.InitConc is off, because its state is never advanced in that case.
            if (_autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Wait)
            {
                _autoPurge.Status.LineProgress[5] = 0;

                totalTime += _autoPurge.Method.InitConcTime * 60;
                remainTime += _autoPurge.Method.InitConcTime * 60;
            }
            else if (_autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Purging)
            {
                _autoPurge.Status.LineProgress[5] = _autoPurge.CurrentElapsedTime / 10 / (_autoPurge.Method.InitConcTime * 60);
                if (_autoPurge.Status.LineProgress[5] >= FLOWPROGRAM_START_INDEX)
                    _autoPurge.Status.LineProgress[5] = FLOWPROGRAM_START_INDEX - 1;

                totalTime += _autoPurge.Method.InitConcTime * 60;

                var estimatedRemainTime = _autoPurge.Method.InitConcTime * 60;

                estimatedRemainTime -= _autoPurge.CurrentElapsedTime / 1000;

                if (estimatedRemainTime > 0)
                {
                    remainTime += estimatedRemainTime;
                }
            }
            else if (_autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Done)
            {
                _autoPurge.Status.LineProgress[5] = FLOWPROGRAM_START_INDEX;

                totalTime += _autoPurge.Method.InitConcTime * 60;
            }

            // The wait step is never moved out of Wait in this method. Here its status is only
            // turned into progress and time.
            if (_autoPurge.Status.LineStatus[6] == EnumAutoPurgeStatus.Wait)
            {
                _autoPurge.Status.LineProgress[6] = 0;

                totalTime += _autoPurge.Method.WaitTime * 60;
                remainTime += _autoPurge.Method.WaitTime * 60;
            }
            else if (_autoPurge.Status.LineStatus[6] == EnumAutoPurgeStatus.Purging)
            {
                _autoPurge.Status.LineProgress[6] = _autoPurge.CurrentElapsedTime / 10 / (_autoPurge.Method.WaitTime * 60);
                if (_autoPurge.Status.LineProgress[6] >= FLOWPROGRAM_START_INDEX)
                    _autoPurge.Status.LineProgress[6] = FLOWPROGRAM_START_INDEX - 1;

                totalTime += _autoPurge.Method.WaitTime * 60;

                var estimatedRemainTime = _autoPurge.Method.WaitTime * 60;

                estimatedRemainTime -= _autoPurge.CurrentElapsedTime / 1000;

                if (estimatedRemainTime > 0)
                {
                    remainTime += estimatedRemainTime;
                }
            }
            else if (_autoPurge.Status.LineStatus[6] == EnumAutoPurgeStatus.Done)
            {
                _autoPurge.Status.LineProgress[6] = FLOWPROGRAM_START_INDEX;

                totalTime += _autoPurge.Method.WaitTime * 60;
            }

            // Overall progress uses the same scale as the per-step values. For example, total =
            // 600 s and remain = 150 s gives 450 * FLOWPROGRAM_START_INDEX / 600, three quarters
            // of the scale. When totalTime is 0, the previous Progress value is kept.
            if (totalTime > 0)
            {
                _autoPurge.Status.Progress = (totalTime - remainTime) * FLOWPROGRAM_START_INDEX / totalTime;
            }

            // Times are published in minutes. For example, remainTime = 150 s becomes 2.5.
            _autoPurge.Status.TotalTime = totalTime / 60.0;
            _autoPurge.Status.RemainTime = remainTime / 60.0;

            bool adone = false;

            for (int line = 0; line <= 5; line++)
            {
                if (_autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Wait
                    || _autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Purging)
                {
                    adone = true;

                    break;
                }
            }

            return adone;
        }

        /// <summary>
        /// Delivers queued communication error codes to CbmCommErrorEvent on this thread. Any
        /// exception from the wait ends the thread.
        /// </summary>
        void CommErrorThreadProc()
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

                // The whole queue is drained under the lock into a local list, and handlers run
                // outside it. A single wake therefore delivers every code queued so far, in order,
                // and producers never wait on a slow handler.
                List<int> list = new List<int>();
                lock (_commErrorQueue)
                {
                    while (_commErrorQueue.Count > 0)
                    {
                        list.Add(_commErrorQueue.Dequeue());
                    }
                }

                foreach(int item in list)
                {
                    if (CbmCommErrorEvent != null)
                    {
                        // Exceptions from a handler are discarded so that one failing subscriber
                        // cannot stop this thread or the delivery of later codes.
                        try
                        {
                            CbmCommErrorEvent(item);
                        }
                        catch (Exception)
                        {
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Can be called from any thread. The code is enqueued under the lock before the signal, so
        /// the delivery thread always finds it when it wakes.
        /// </summary>
        void NotifyCommError(int code)
        {
            lock (_commErrorQueue)
            {
                _commErrorQueue.Enqueue(code);
            }
            _commErrorThreadEvent.Set();
        }

        /// <summary>
        /// The disconnect runs before the code is queued, so handlers are raised only after
        /// Disconnect has returned.
        /// </summary>
        void OnCbmCommError(int code)
        {
            Disconnect();

            NotifyCommError(code);
        }

        /// <summary>
        /// Same drain-then-raise loop as CommErrorThreadProc, but for CbmErrorEvent items. Each
        /// item carries a code and an optional LERR.
        /// </summary>
        void CbmErrorThreadProc()
        {
            while (true)
            {
                try
                {
                    _cbmErrorThreadEvent.WaitOne();
                }
                catch (Exception)
                {
                    break;
                }

                List<CbmErrorQueueItem> list = new List<CbmErrorQueueItem>();
                lock (_cbmErrorQueue)
                {
                    while (_cbmErrorQueue.Count > 0)
                    {
                        list.Add(_cbmErrorQueue.Dequeue());
                    }
                }

                foreach (CbmErrorQueueItem item in list)
                {
                    if (CbmErrorEvent != null)
                    {
                        try
                        {
                            CbmErrorEvent(item.Code, item.Err);
                        }
                        catch (Exception)
                        {
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Queues a device error for CbmErrorThreadProc. When CbmError.IsError classifies the code
        /// as an error and a system check is running, the check is aborted synchronously on the
        /// caller's thread before the item is queued. The callers in this file all pass a null
        /// LERR.
        /// </summary>
        void NotifyCbmError(int code, LERR cbmError)
        {
            if (CbmError.IsError(code)
                && IsSystemCheckRunning)
            {
                AbortSystemCheck();
            }

            var item = new CbmErrorQueueItem();
            item.Code = code;
            item.Err = cbmError;

            lock (_cbmErrorQueue)
            {
                _cbmErrorQueue.Enqueue(item);
            }
            _cbmErrorThreadEvent.Set();
        }
    }
}
