/*
 * Follows an automatic purge run on the instrument and passes errors and key events to listeners
 * on worker threads. DoPreAutoPurgePhase starts a run by locking the keys and resetting
 * _autoPurge. Repeated UpdateAutoPurgeStatus calls then move each step from Wait to Purging to
 * Done by reading the instrument's status words, and recompute progress and times.
 * DoPostAutoPurgePhase ends the run with the final state. Error codes, communication errors and
 * key events are put on lock-guarded queues from any thread, and each queue has a thread proc that
 * is woken by an event and calls the matching event outside the lock. ShutdownThreadProc runs the
 * power-down sequence each time _shutdownEvent is signalled.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using System.Linq;

namespace Calvetix.LCDriver.LC2030.CbmNet
{
    public partial class CbmConnection_LC2030 : ICbmConnection_LC2030
    {
        /// <summary>
        /// Sends at most one code per call, through NotifyCbmError, so listeners receive it later
        /// on the error thread. The code comes from the first Purging sampler step and the method's
        /// rinse settings.
        /// </summary>
        private void NotifySamplerLineSkip()
        {

            // Sampler-skip notifications are sent only while some purge line is executing. The
            // checks run in the order injector, needle, syringe line, common, so only the first
            // executing sampler step is reported.
            if ((from state in _autoPurge.Status.LineStatus
                 where state == EnumAutoPurgeStatus.Purging
                 select state).Count() == 0)
            {
                // The gate looks at every LineStatus entry, so a running solvent line alone is
                // enough to pass it. If no sampler step is Purging after that, nothing is sent.
                return;
            }

            // Step 0 always gives -14, whatever the rinse settings are.
            if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Purging)
            {
                NotifyCbmError(-14, null);
            }
            else if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Purging)
            {
                // For step 3 the code follows the method's SamplerRinseType, not the RNSTYPE that
                // UpdateAutoPurgeStatus reads. A value of 2 gives -20 and any other value gives
                // -15.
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
                // Steps 1 and 2 both depend on SamplerRinsingPortSolution, but with different
                // pairs. For step 1, a value of 1 gives -18 and anything else gives -16. For step
                // 2, a value of 1 gives -17 and anything else gives -19.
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
        /// Runs before the polling starts. UpdateAutoPurgeStatus only moves a step from Wait to
        /// Purging and from Purging to Done, never back, so a run depends on the state left here.
        /// </summary>
        private void DoPreAutoPurgePhase()
        {

            // The front-panel keys stay locked for the whole purge. Status is reset before the
            // state changes to EXECUTE, so no stale step progress is shown for the new run.
            KeyLock = true;

            _autoPurge.InitializeStatus();

            _autoPurge.State = EnumAutoPurgeRunState.Run;
        }

        private void DoPostAutoPurgePhase(EnumAutoPurgeRunState state)
        {

            // State is set before the keys are released and the code is queued, so a listener
            // handling -7 or -6 already sees the final state. A state other than Done or Error
            // sends no code.
            _autoPurge.State = state;

            // Keys are released only for a stand-alone purge with no sequence running; otherwise
            // the sequence keeps its own lock.
            if (_autoPurge.IsStandAlone && SequenceRunning == false)
            {
                KeyLock = false;
            }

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
        /// Returns true while any solvent line, the sampler or initial concentration is pending or
        /// executing. isError is set, and false is returned, when the connection is down or an
        /// error is active; the caller tells a real stop apart by checking isError.
        /// </summary>
        private bool UpdateAutoPurgeStatus(ref bool isError)
        {

            // Cleared first, so a caller that reuses one variable across polls never sees a stale
            // true.
            isError = false;

            // Both early exits return before anything is changed, so every status, progress and
            // time value stays as the last full pass left it.
            if (Connected == false)
            {
                isError = true;
                return false;
            }
            
            if (IsError == true)
            {
                isError = true;
                return false;
            }

            // All four status words are read once up front, so every step in a single pass is
            // judged against the same snapshot.
            uint status1 = _lmon.STATUS1;
            uint status2 = _lmon.STATUS2;
            uint status3 = _lmon.STATUS3;
            uint status6 = _lmon.STATUS6;

            //--------------------------
            // Line solvent A - D, InitConc, CoolingBathA - D
            //--------------------------
            for (int index = 0; index < 4; index++)
            {
                // Reset for each slot, so a staged flag from one line never carries into the next.
                bool IsStagedMethod = false;
                uint status = 0;

                // Codes 1-4 and 101-104 watch STATUS2 bits for the matching line, while 105-108
                // select the staged-method bits watched in STATUS6. Any other code leaves status
                // 0, so that line's state is never changed.
                switch (_autoPurge.Method.PurgeLine[index])
                {
                    case 1:
                    case 101:
                        status = 0x00000001;
                        break;
                    case 2:
                    case 102:
                        status = 0x00000002;
                        break;
                    case 3:
                    case 103:
                        status = 0x00000004;
                        break;
                    case 4:
                    case 104:
                        status = 0x00000008;
                        break;
                    case 105:
                        status = 0x00000800;
                        IsStagedMethod = true;
                        break;
                    case 106:
                        status = 0x00001000;
                        IsStagedMethod = true;
                        break;
                    case 107:
                        status = 0x00002000;
                        IsStagedMethod = true;
                        break;
                    case 108:
                        status = 0x00004000;
                        IsStagedMethod = true;
                        break;
                }
                
                // A line whose state is never changed stays in STANDBY; its purge time still
                // counts in full toward total and remaining time further down.
                if (status != 0)
                {
                    // A plain code is matched only against STATUS2 and a staged code only against
                    // STATUS6; a set bit in the other word does not count. Example: with code 2
                    // and bit 0x2 set in STATUS2, a Wait line becomes Purging and restarts the
                    // timer. On a later pass with the bit clear, it becomes Done.
                    if (IsStagedMethod == false && ((status2 & status) != 0))
                    {
                        // 実行中
                        if (_autoPurge.Status.LineStatus[index] == EnumAutoPurgeStatus.Wait)
                        {
                            // There is a single timer in _autoPurge for every step. Each step that
                            // enters Purging restarts it, so elapsed time always refers to the
                            // step that started last. The start is a masked tick in
                            // 0..int.MaxValue, which is the form the wrap arithmetic expects.
                            _autoPurge.CurrentStartTime = Environment.TickCount & int.MaxValue;
                            _autoPurge.CurrentElapsedTime = 0;

                            _autoPurge.Status.LineStatus[index] = EnumAutoPurgeStatus.Purging;
                        }
                        else if (_autoPurge.Status.LineStatus[index] == EnumAutoPurgeStatus.Purging)
                        {
                            int _tick = Environment.TickCount & int.MaxValue;

                            // TickCount is masked to 0..int.MaxValue, so when the masked tick
                            // falls below the start it has wrapped; elapsed then counts up to
                            // int.MaxValue and on from zero. Example: start 2147483000, tick 500
                            // gives 647 + 500 = 1147 ms.
                            _autoPurge.CurrentElapsedTime = (_tick >= _autoPurge.CurrentStartTime) ? _tick - _autoPurge.CurrentStartTime : int.MaxValue - _autoPurge.CurrentStartTime + _tick;
                        }
                    }
                    else if (IsStagedMethod == true && ((status6 & status) != 0))
                    {
                        // 実行中
                        if (_autoPurge.Status.LineStatus[index] == EnumAutoPurgeStatus.Wait)
                        {
                            _autoPurge.CurrentStartTime = Environment.TickCount & int.MaxValue;
                            _autoPurge.CurrentElapsedTime = 0;

                            _autoPurge.Status.LineStatus[index] = EnumAutoPurgeStatus.Purging;
                        }
                        else if (_autoPurge.Status.LineStatus[index] == EnumAutoPurgeStatus.Purging)
                        {
                            int _tick = Environment.TickCount & int.MaxValue;

                            _autoPurge.CurrentElapsedTime = (_tick >= _autoPurge.CurrentStartTime) ? _tick - _autoPurge.CurrentStartTime : int.MaxValue - _autoPurge.CurrentStartTime + _tick;
                        }
                    }
                    else
                    {
                        if (_autoPurge.Status.LineStatus[index] == EnumAutoPurgeStatus.Purging)
                        {
                            // A cleared bit moves only Purging to Done, and Wait lines stay in
                            // Wait until their bit is seen set. Done is final for the run, because
                            // only Wait is ever moved to Purging. The sampler steps and INITCONC
                            // below follow the same rule.
                            _autoPurge.Status.LineStatus[index] = EnumAutoPurgeStatus.Done;
                        }
                    }
                }
            }
            //--------------------------
            // Sampler
            //--------------------------
            if (_autoPurge.Method.PurgeSampler == true)
            {
                // The flags collect the timer work of every sampler step in this pass. The timer
                // is then restarted or updated once, after all steps have been judged.
                bool needStartTime = false;
                bool needUpdateTime = false;

                // On an SIL-30A sampler each sampler sub-step is tracked in SamplerStatus and the
                // SAMPLER line status is derived from them. Other samplers report only a single
                // STATUS1 bit for the whole sampler.
                if (LCID.IsSIL30A(_componentConfig.Sampler.ID) == true)
                {
                    // When RNSTYPE is 2, the injector and both-direction syringe steps count only
                    // while bit 0x08000000 is also set. The two common-line steps are tracked only
                    // in this mode.
                    if (_ltbl.Par2.RNSTYPE == 2)
                    {
                        //--------------------------
                        // No.1:Injector Syringe, No.2Injector Both direction Syringe, No.3 Syringe Line Common, No.5Common
                        //--------------------------

                        //--------------------------
                        // Injector Syringe
                        //--------------------------
                        if ((status2 & 0x08000000) != 0 &&
                             (status2 & STATUS2_IPURGING_INJ) != 0)
                        {
                            // 実行中
                            if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Wait)
                            {
                                needStartTime = true;

                                _autoPurge.Status.SamplerStatus[0] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Purging)
                            {
                                needUpdateTime = true;
                            }
                        }
                        else
                        {
                            if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Purging)
                            {
                                _autoPurge.Status.SamplerStatus[0] = EnumAutoPurgeStatus.Done;
                            }
                        }
                        //--------------------------
                        // Both direction Syringe
                        //--------------------------
                        if ((status2 & 0x08000000) != 0 &&
                             (status2 & STATUS2_IPURGING_RNS) != 0)
                        {
                            // 実行中
                            if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Wait)
                            {
                                needStartTime = true;

                                _autoPurge.Status.SamplerStatus[3] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Purging)
                            {
                                needUpdateTime = true;
                            }
                        }
                        else
                        {
                            if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Purging)
                            {
                                _autoPurge.Status.SamplerStatus[3] = EnumAutoPurgeStatus.Done;
                            }
                        }
                        //--------------------------
                        // Syringe Line Common
                        //--------------------------
                        if ((status2 & 0x10000000) == 0x10000000)
                        {
                            // 実行中
                            if (_autoPurge.Status.SamplerStatus[1] == EnumAutoPurgeStatus.Wait)
                            {
                                needStartTime = true;

                                _autoPurge.Status.SamplerStatus[1] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[1] == EnumAutoPurgeStatus.Purging)
                            {
                                needUpdateTime = true;
                            }
                        }
                        else
                        {
                            if (_autoPurge.Status.SamplerStatus[1] == EnumAutoPurgeStatus.Purging)
                            {
                                _autoPurge.Status.SamplerStatus[1] = EnumAutoPurgeStatus.Done;
                            }
                        }
                        //--------------------------
                        // Common
                        //--------------------------
                        if ((status2 & 0x20000000) == 0x20000000)
                        {
                            // 実行中
                            if (_autoPurge.Status.SamplerStatus[2] == EnumAutoPurgeStatus.Wait)
                            {
                                needStartTime = true;

                                _autoPurge.Status.SamplerStatus[2] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[2] == EnumAutoPurgeStatus.Purging)
                            {
                                needUpdateTime = true;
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

                        //--------------------------
                        // No.1:Injector Use, No.2:Both, No.4:Needle
                        //  === if RNSTYPE = useInj ===
                        //--------------------------

                        //--------------------------
                        // Needle
                        //--------------------------
                        if ((status2 & STATUS2_IPURGING_RNS) != 0)
                        {
                            // 実行中
                            if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Wait)
                            {
                                // In this mode only steps 3 and 0 are updated. Steps 1 and 2 keep
                                // whatever state they hold, and they still add to the time totals
                                // below according to that state.
                                needStartTime = true;

                                _autoPurge.Status.SamplerStatus[3] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Purging)
                            {
                                needUpdateTime = true;
                            }
                        }
                        else
                        {
                            if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Purging)
                            {
                                _autoPurge.Status.SamplerStatus[3] = EnumAutoPurgeStatus.Done;
                            }
                        }
                        //--------------------------
                        // Injector
                        //--------------------------
                        if ((status2 & STATUS2_IPURGING_INJ) != 0)
                        {
                            // 実行中
                            if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Wait)
                            {
                                needStartTime = true;

                                _autoPurge.Status.SamplerStatus[0] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Purging)
                            {
                                needUpdateTime = true;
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

                    //--------------------------
                    // Sampler
                    //--------------------------
                    bool samplerRunning = false;
                    // SAMPLER follows its steps: it is Purging while any of the four is Purging,
                    // and becomes Done in the first pass where none is. Example: with step 0 Done
                    // and step 3 Purging, SAMPLER stays Purging. When step 3's bit clears, step 3
                    // and SAMPLER both become Done in that same pass.
                    for (int i = 0; i < 4; i++)
                    {
                        if (_autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Purging)
                        {
                            samplerRunning = true;
                            break;
                        }
                    }
                    if (samplerRunning == true)
                    {
                        // SAMPLER moves to Purging only from Wait. If it has already become Done
                        // because no step was running for one poll, a later step that starts does
                        // not reopen it.
                        if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.SAMPLER] == EnumAutoPurgeStatus.Wait)
                        {
                            _autoPurge.Status.LineStatus[(int)AutoPurgeLine.SAMPLER] = EnumAutoPurgeStatus.Purging;
                        }
                    }
                    else
                    {
                        if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.SAMPLER] == EnumAutoPurgeStatus.Purging)
                        {
                            _autoPurge.Status.LineStatus[(int)AutoPurgeLine.SAMPLER] = EnumAutoPurgeStatus.Done;
                        }
                    }
                }
                else
                {
                    // Samplers other than SIL-30A are one step driven by STATUS1 bit 0x800.
                    // SamplerStatus is not touched on this path.
                    if ((status1 & 0x00000800) != 0)
                    {
                        // 実行中
                        if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.SAMPLER] == EnumAutoPurgeStatus.Wait)
                        {
                            needStartTime = true;

                            _autoPurge.Status.LineStatus[(int)AutoPurgeLine.SAMPLER] = EnumAutoPurgeStatus.Purging;
                        }
                        else if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.SAMPLER] == EnumAutoPurgeStatus.Purging)
                        {
                            needUpdateTime = true;
                        }
                    }
                    else
                    {
                        if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.SAMPLER] == EnumAutoPurgeStatus.Purging)
                        {
                            _autoPurge.Status.LineStatus[(int)AutoPurgeLine.SAMPLER] = EnumAutoPurgeStatus.Done;
                        }
                    }
                }

                // All sampler sub-steps share one start time and one elapsed counter; a new
                // sub-step entering EXECUTING restarts the timer for whichever step is running.
                if (needStartTime == true)
                {
                    // Both flags can be set in one pass, when one step starts while another is
                    // still Purging. The restart runs first, so the update then measures from the
                    // new start and gives about 0.
                    _autoPurge.CurrentStartTime = Environment.TickCount & int.MaxValue;
                    _autoPurge.CurrentElapsedTime = 0;
                }
                if (needUpdateTime == true)
                {
                    int _tick = Environment.TickCount & int.MaxValue;
                    _autoPurge.CurrentElapsedTime = (_tick >= _autoPurge.CurrentStartTime) ? _tick - _autoPurge.CurrentStartTime : int.MaxValue - _autoPurge.CurrentStartTime + _tick;
                }
            }
            //--------------------------
            // InitConc
            //--------------------------
            if (_autoPurge.Method.InitConc == true)
            {
                // INITCONC follows STATUS3 bit 0x80 under the same Wait, Purging and Done rules,
                // and uses the same shared timer. When InitConc is false, its state is not changed
                // here.
                if ((status3 & 0x80) != 0)
                {
                    // 実行中
                    if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.INITCONC] == EnumAutoPurgeStatus.Wait)
                    {
                        _autoPurge.CurrentStartTime = Environment.TickCount & int.MaxValue;
                        _autoPurge.CurrentElapsedTime = 0;

                        _autoPurge.Status.LineStatus[(int)AutoPurgeLine.INITCONC] = EnumAutoPurgeStatus.Purging;
                    }
                    else if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.INITCONC] == EnumAutoPurgeStatus.Purging)
                    {
                        int _tick = Environment.TickCount & int.MaxValue;

                        _autoPurge.CurrentElapsedTime = (_tick >= _autoPurge.CurrentStartTime) ? _tick - _autoPurge.CurrentStartTime : int.MaxValue - _autoPurge.CurrentStartTime + _tick;
                    }
                }
                else
                {
                    if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.INITCONC] == EnumAutoPurgeStatus.Purging)
                    {
                        _autoPurge.Status.LineStatus[(int)AutoPurgeLine.INITCONC] = EnumAutoPurgeStatus.Done;
                    }
                }
            }

            // Both sums are in seconds. A Wait step adds its full time to both, a Purging step
            // adds its full time to total and what is left of it to remain, and a Done step adds
            // to total only. Example: 5- and 3-minute lines, the first Done and the second 60 s
            // in, give total 480 and remain 120.
            int totalTime = 0;
            int remainTime = 0;

            // Slot i is the same line as in the PurgeLine loop above: PurgeLine[i] chose its bit
            // and PurgeTime[i] gives its length.
            for (int i = 0; i < 4; i++)
            {
                if (_autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Wait)
                {
                    _autoPurge.Status.LineProgress[i] = 0;

                    // The value is multiplied by 60 to give seconds, the unit of the elapsed ms /
                    // 1000 subtracted below.
                    totalTime += _autoPurge.Method.PurgeTime[i] * 60;
                    remainTime += _autoPurge.Method.PurgeTime[i] * 60;
                }
                else if (_autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Purging)
                {
                    // Progress is in percent: elapsed ms / 10 / seconds equals elapsed ms * 100 /
                    // (seconds * 1000). Example: 90000 ms of a 3-minute purge gives 9000 / 180 =
                    // 50. A purge time of 0 here throws DivideByZeroException.
                    _autoPurge.Status.LineProgress[i] = _autoPurge.CurrentElapsedTime / 10 / (_autoPurge.Method.PurgeTime[i] * 60);
                    // While a step is still executing its progress is held at 99, so only a DONE
                    // step shows the full value; the same FLOWPROGRAM_START_INDEX constant serves
                    // as the 100 mark throughout.
                    if (_autoPurge.Status.LineProgress[i] >= FLOWPROGRAM_START_INDEX)
                    {
                        _autoPurge.Status.LineProgress[i] = 99;
                    }

                    totalTime += _autoPurge.Method.PurgeTime[i] * 60;

                    // Example: a 2-minute step that is 150000 ms in gives 120 - 150 = -30, so it
                    // adds 0 to remain while its progress stays at 99.
                    int _delta = _autoPurge.Method.PurgeTime[i] * 60;
                    // Remaining seconds for the running step are never allowed below zero, so an
                    // overrun step adds nothing rather than subtracting from the others.
                    _delta -= _autoPurge.CurrentElapsedTime / 1000;
                    if (_delta > 0)
                    {
                        remainTime += _delta;
                    }
                }
                else if (_autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Done)
                {
                    // A Done step always shows the full value, whatever its last computed progress
                    // was.
                    _autoPurge.Status.LineProgress[i] = FLOWPROGRAM_START_INDEX;

                    totalTime += _autoPurge.Method.PurgeTime[i] * 60;
                }
            }

            // For SIL-30A, the sampler's time is the sum of the four steps, each sized by its own
            // SamplerPurgeTime entry, and LineProgress for SAMPLER is not computed here. Other
            // samplers use SamplerPurgeTime[0] for the single SAMPLER step.
            if (LCID.IsSIL30A(_componentConfig.Sampler.ID) == true)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (_autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Wait)
                    {
                        _autoPurge.Status.SamplerProgress[i] = 0;

                        // The value is multiplied by 60 before the cast, so fractional minutes
                        // keep their whole seconds. Example: 0.5 gives 30 s and 2.25 gives 135 s.
                        totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[i] * 60);
                        remainTime += (int)(_autoPurge.Method.SamplerPurgeTime[i] * 60);
                    }
                    else if (_autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Purging)
                    {
                        // The SamplerPurgeTime value is multiplied by 60 and then truncated to
                        // whole seconds. A value under 1/60 gives 0 and this division throws.
                        _autoPurge.Status.SamplerProgress[i] = _autoPurge.CurrentElapsedTime / 10 / (int)(_autoPurge.Method.SamplerPurgeTime[i] * 60);
                        if (_autoPurge.Status.SamplerProgress[i] >= FLOWPROGRAM_START_INDEX)
                        {
                            _autoPurge.Status.SamplerProgress[i] = 99;
                        }

                        totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[i] * 60);

                        int _delta = (int)(_autoPurge.Method.SamplerPurgeTime[i] * 60);
                        _delta -= _autoPurge.CurrentElapsedTime / 1000;
                        if (_delta > 0)
                        {
                            remainTime += _delta;
                        }
                    }
                    else if (_autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Done)
                    {
                        _autoPurge.Status.SamplerProgress[i] = FLOWPROGRAM_START_INDEX;

                        totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[i] * 60);
                    }
                }
            }
            else
            {
                if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.SAMPLER] == EnumAutoPurgeStatus.Wait)
                {
                    _autoPurge.Status.LineProgress[(int)AutoPurgeLine.SAMPLER] = 0;

                    totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);
                    remainTime += (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);
                }
                else if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.SAMPLER] == EnumAutoPurgeStatus.Purging)
                {
                    // Example: SamplerPurgeTime[0] of 1.5 gives 90 s, and 45000 ms elapsed gives
                    // 4500 / 90 = 50.
                    _autoPurge.Status.LineProgress[(int)AutoPurgeLine.SAMPLER] = _autoPurge.CurrentElapsedTime / 10 / (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);
                    if (_autoPurge.Status.LineProgress[(int)AutoPurgeLine.SAMPLER] >= FLOWPROGRAM_START_INDEX)
                    {
                        _autoPurge.Status.LineProgress[(int)AutoPurgeLine.SAMPLER] = 99;
                    }

                    totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);

                    int _delta = (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);
                    _delta -= _autoPurge.CurrentElapsedTime / 1000;
                    if (_delta > 0)
                    {
                        remainTime += _delta;
                    }
                }
                else if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.SAMPLER] == EnumAutoPurgeStatus.Done)
                {
                    _autoPurge.Status.LineProgress[(int)AutoPurgeLine.SAMPLER] = FLOWPROGRAM_START_INDEX;

                    totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);
                }
            }

            // INITCONC counts toward the totals whatever InitConc is set to. When InitConc is
            // false, it adds according to the state it already holds.
            if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.INITCONC] == EnumAutoPurgeStatus.Wait)
            {
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.INITCONC] = 0;

                totalTime += _autoPurge.Method.InitConcTime * 60;
                remainTime += _autoPurge.Method.InitConcTime * 60;
            }
            else if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.INITCONC] == EnumAutoPurgeStatus.Purging)
            {
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.INITCONC] = _autoPurge.CurrentElapsedTime / 10 / (_autoPurge.Method.InitConcTime * 60);
                if (_autoPurge.Status.LineProgress[(int)AutoPurgeLine.INITCONC] >= FLOWPROGRAM_START_INDEX)
                {
                    _autoPurge.Status.LineProgress[(int)AutoPurgeLine.INITCONC] = 99;
                }

                totalTime += _autoPurge.Method.InitConcTime * 60;

                int _delta = _autoPurge.Method.InitConcTime * 60;
                _delta -= _autoPurge.CurrentElapsedTime / 1000;
                if (_delta > 0)
                {
                    remainTime += _delta;
                }
            }
            else if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.INITCONC] == EnumAutoPurgeStatus.Done)
            {
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.INITCONC] = FLOWPROGRAM_START_INDEX;

                totalTime += _autoPurge.Method.InitConcTime * 60;
            }

            // WARMUP, RIDA and RIDB are read here but never changed by this method. They add to
            // the totals by their current state, with WaitTime and the two detector times
            // multiplied by 60 like the others.
            if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.WARMUP] == EnumAutoPurgeStatus.Wait)
            {
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.WARMUP] = 0;

                totalTime += _autoPurge.Method.WaitTime * 60;
                remainTime += _autoPurge.Method.WaitTime * 60;
            }
            else if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.WARMUP] == EnumAutoPurgeStatus.Purging)
            {
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.WARMUP] = _autoPurge.CurrentElapsedTime / 10 / (_autoPurge.Method.WaitTime * 60);
                if (_autoPurge.Status.LineProgress[(int)AutoPurgeLine.WARMUP] >= FLOWPROGRAM_START_INDEX)
                {
                    _autoPurge.Status.LineProgress[(int)AutoPurgeLine.WARMUP] = 99;
                }

                totalTime += _autoPurge.Method.WaitTime * 60;

                int _delta = _autoPurge.Method.WaitTime * 60;
                _delta -= _autoPurge.CurrentElapsedTime / 1000;
                if (_delta > 0)
                {
                    remainTime += _delta;
                }
            }
            else if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.WARMUP] == EnumAutoPurgeStatus.Done)
            {
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.WARMUP] = FLOWPROGRAM_START_INDEX;

                totalTime += _autoPurge.Method.WaitTime * 60;
            }

            if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.RIDA] == EnumAutoPurgeStatus.Wait)
            {
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.RIDA] = 0;

                totalTime += _autoPurge.Method.RIDetectorA_PurgeTime * 60;
                remainTime += _autoPurge.Method.RIDetectorA_PurgeTime * 60;
            }
            else if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.RIDA] == EnumAutoPurgeStatus.Purging)
            {
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.RIDA] = _autoPurge.CurrentElapsedTime / 10 / (_autoPurge.Method.RIDetectorA_PurgeTime * 60);
                if (_autoPurge.Status.LineProgress[(int)AutoPurgeLine.RIDA] >= FLOWPROGRAM_START_INDEX)
                {
                    _autoPurge.Status.LineProgress[(int)AutoPurgeLine.RIDA] = 99;
                }

                totalTime += _autoPurge.Method.RIDetectorA_PurgeTime * 60;

                int _delta = _autoPurge.Method.RIDetectorA_PurgeTime * 60;
                _delta -= _autoPurge.CurrentElapsedTime / 1000;
                if (_delta > 0)
                {
                    remainTime += _delta;
                }
            }
            else if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.RIDA] == EnumAutoPurgeStatus.Done)
            {
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.RIDA] = FLOWPROGRAM_START_INDEX;

                totalTime += _autoPurge.Method.RIDetectorA_PurgeTime * 60;
            }

            if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.RIDB] == EnumAutoPurgeStatus.Wait)
            {
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.RIDB] = 0;

                totalTime += _autoPurge.Method.RIDetectorB_PurgeTime * 60;
                remainTime += _autoPurge.Method.RIDetectorB_PurgeTime * 60;
            }
            else if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.RIDB] == EnumAutoPurgeStatus.Purging)
            {
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.RIDB] = _autoPurge.CurrentElapsedTime / 10 / (_autoPurge.Method.RIDetectorB_PurgeTime * 60);
                if (_autoPurge.Status.LineProgress[(int)AutoPurgeLine.RIDB] >= FLOWPROGRAM_START_INDEX)
                {
                    _autoPurge.Status.LineProgress[(int)AutoPurgeLine.RIDB] = 99;
                }

                totalTime += _autoPurge.Method.RIDetectorB_PurgeTime * 60;

                int _delta = _autoPurge.Method.RIDetectorB_PurgeTime * 60;
                _delta -= _autoPurge.CurrentElapsedTime / 1000;
                if (_delta > 0)
                {
                    remainTime += _delta;
                }
            }
            else if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.RIDB] == EnumAutoPurgeStatus.Done)
            {
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.RIDB] = FLOWPROGRAM_START_INDEX;

                totalTime += _autoPurge.Method.RIDetectorB_PurgeTime * 60;
            }

            //--------------------------
            // Progress全体
            //--------------------------
            if (totalTime > 0)
            {
                // Overall progress is the share of planned seconds already used, on the same scale
                // as the per-step values. Example: total 600 s and remain 150 s give 450 * 100 /
                // 600 = 75. With nothing planned, totalTime is 0 and the previous Progress value
                // is kept.
                _autoPurge.Status.Progress = ((totalTime - remainTime) * FLOWPROGRAM_START_INDEX) / totalTime;
            }
            // Both values are published in minutes as doubles, even when nothing is planned.
            // Example: 480 s and 120 s give 8.0 and 2.0.
            _autoPurge.Status.TotalTime = totalTime / 60.0;
            _autoPurge.Status.RemainTime = remainTime / 60.0;

            bool isRunning = false;
            // Only the categories from SOLVENT_A through INIT_CONC decide whether the purge is
            // still running; WAIT and the detector steps are counted in the time totals but never
            // keep it alive here.
            for (int i = (int)AutoPurgeLine.LINE1; i <= (int)AutoPurgeLine.INITCONC; i++)
            {
                if (_autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Wait ||
                    _autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Purging)
                {
                    isRunning = true;
                    break;
                }
            }
            // False with isError still false is the normal end of a run: no step from LINE1
            // through INITCONC is Wait or Purging.
            return isRunning;
        }

        /// <summary>
        /// This runs once for each signal of _shutdownEvent, and the loop ends when waiting throws,
        /// for example after the event has been disposed. A shutdown while disconnected does
        /// nothing.
        /// </summary>
        private void ShutdownThreadProc()
        {
            while (true)
            {
                try
                {
                    // A wait that throws ends the thread for good. No pass starts after that.
                    _shutdownEvent.WaitOne();
                }
                catch (Exception)
                {
                    break;
                }


                if (Connected == true)
                {

                    // Stays true for the whole pass, including the unbounded wait below, and is
                    // cleared only at its end.
                    _shuttingDown = true;

                    lock (_cbmDevice)
                    {
                        // Each command is sent under the _cbmDevice lock, so it cannot interleave
                        // with other traffic on the device.
                        _cbmCommand.Exec("BCH.END");
                    }

                    SetActOn(false);

                    Thread.Sleep(500);

                    // The loop waits until the instrument reports activation, pump and oven all
                    // off before it goes to sleep; there is no timeout, so it can block here for
                    // as long as any of them stays on.
                    while (ActOn == true ||
                           PumpOn == true ||
                           OvenOn == true)
                    {
                        Thread.Sleep(500);
                    }

                    Sleep = true;

                    Thread.Sleep(1000);

                    // Main power is cut only after sleep has been requested and about 2 s have
                    // passed.
                    if (_powerOffAfterShutDown == true)
                    {
                        // With power-off, MAINPWR 0 follows Sleep after 1000 + 1000 ms. Without
                        // it, the pass ends 1 s after Sleep.
                        Thread.Sleep(1000);

                        lock (_cbmDevice)
                        {
                            _cbmCommand.Exec("MAINPWR 0");
                        }

                    }

                    _shuttingDown = false;
                }
            }
        }

        /// <summary>
        /// Errors are drained in a batch under the lock, and listeners are called outside it, so a
        /// slow handler never blocks NotifyCommError. Exceptions from handlers are swallowed so the
        /// thread keeps running.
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

                // Each wake gets a new list, so the batch belongs to this thread alone once the
                // lock is released.
                List<int> errorCodes = new List<int>();

                // trimming
                lock (_commErrorQueue)
                {
                    while (_commErrorQueue.Count > 0)
                    {
                        errorCodes.Add(_commErrorQueue.Dequeue());
                    }
                }

                // Codes arrive in the order they were queued. The whole queue is drained on each
                // wake, so several Set calls made before the thread runs are all covered.
                foreach (int code in errorCodes)
                {
                    // With no subscriber, the drained codes are dropped rather than kept for
                    // later.
                    if (CbmCommErrorEvent != null)
                    {
                        try
                        {
                            CbmCommErrorEvent(code);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Can be called from any thread. The code is queued before the event is set, so the woken
        /// thread always finds it.
        /// </summary>
        private void NotifyCommError(int code)
        {
            lock (_commErrorQueue)
            {
                _commErrorQueue.Enqueue(code);
            }
            _commErrorThreadEvent.Set();
        }

        private void OnCbmCommError(int code)
        {
            // The connection is dropped before listeners hear about the error, so handlers already
            // see the disconnected state.
            Disconnect();

            NotifyCommError(code);
        }

        /// <summary>
        /// The same drain-then-deliver loop as CommErrorThreadProc, for code and LERR_LC2030 pairs.
        /// Items that arrive with no CbmErrorEvent subscriber are dropped.
        /// </summary>
        private void CbmErrorThreadProc()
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

                List<CbmErrorQueueItem> errorList = new List<CbmErrorQueueItem>();

                // trimming
                lock (_cbmErrorQueue)
                {
                    while (_cbmErrorQueue.Count > 0)
                    {
                        errorList.Add(_cbmErrorQueue.Dequeue());
                    }
                }

                foreach (CbmErrorQueueItem item in errorList)
                {
                    if (CbmErrorEvent != null)
                    {
                        try
                        {
                            // Err is null for every code sent by the purge and skip notices in
                            // this file.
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
        /// Whatever thread calls it, listeners get the item later on the CbmErrorThreadProc thread.
        /// Only the system-check abort runs at once.
        /// </summary>
        private void NotifyCbmError(int code, LERR_LC2030 cbmError)
        {
            // An error code aborts a running system check at once, on the caller's thread, before
            // the error is queued for listeners.
            if (CbmError.IsError(code) && IsSystemCheckRunning)
            {
                AbortSystemCheck();
            }

            // Each call builds its own item, so an item is never shared with another call.
            CbmErrorQueueItem item = new CbmErrorQueueItem();
            item.Code = code;
            item.Err = cbmError;

            // enqueue
            lock (_cbmErrorQueue)
            {
                _cbmErrorQueue.Enqueue(item);
            }
            _cbmErrorThreadEvent.Set();
        }


        /// <summary>
        /// Delivers queued LCEvent items to CbmKeyOperationEvent one at a time, in arrival order.
        /// It drains in batches and swallows handler exceptions in the same way as the error
        /// threads.
        /// </summary>
        private void CbmKeyOperationThreadProc()
        {
            while (true)
            {
                try
                {
                    _cbmKeyOperationThreadEvent.WaitOne();
                }
                catch (Exception)
                {
                    break;
                }

                List<LCEvent> loList = new List<LCEvent>();

                // trimming
                lock (_cbmKeyOperationQueue)
                {
                    while (_cbmKeyOperationQueue.Count > 0)
                    {
                        loList.Add(_cbmKeyOperationQueue.Dequeue());
                    }
                }

                foreach (LCEvent lcEvent in loList)
                {
                    if (CbmKeyOperationEvent != null)
                    {
                        try
                        {
                            CbmKeyOperationEvent(lcEvent);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        private void NotifyCbmKeyOperation(LEVT levt)
        {
            // Events are queued only when N1 is positive; the thread is woken once for the whole
            // batch.
            if (levt.N1 > 0)
            {
                lock (_cbmKeyOperationQueue)
                {
                    // Every item in Events is queued; N1 acts only as the gate, not as a count.
                    // The lock keeps one batch together in the queue, ahead of later enqueues.
                    foreach (LCEvent _lcEvent in levt.Events)
                    {
                        _cbmKeyOperationQueue.Enqueue(_lcEvent);
                    }
                }

                _cbmKeyOperationThreadEvent.Set();
            }
        }

        /// <summary>
        /// Feeds the same queue as the LEVT overload, so events from both overloads share one
        /// arrival order.
        /// </summary>
        private void NotifyCbmKeyOperation(LCEvent lcevent)
        {
            lock (_cbmKeyOperationQueue)
            {
                _cbmKeyOperationQueue.Enqueue(lcevent);
            }

            _cbmKeyOperationThreadEvent.Set();
        }
    }
}
