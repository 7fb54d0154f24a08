/*
 * Tracks and cancels the stages of an automatic purge run on the controller: pump lines A to D,
 * the sampler and its sub-steps, initial concentration and warm-up. UpdateAutoPurgeStatus polls
 * the STATUS1–3 words from _lmon and moves each stage from Ready to Done to Finished. From one
 * shared start-time/elapsed pair it derives per-stage and overall progress and the total and
 * remaining times. DoCancelAutoPurge hands each cancel request to a helper that sends a command
 * while holding a lock on _cbmDevice, marks the stage Stop on a zero result and raises a
 * notification. DoPreAutoPurgePhase and DoPostAutoPurgePhase bracket a run, setting KeyLock and
 * the run state.
 */
using System;
using System.Linq;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
    /// <summary>
    /// 通信機能を提供するクラス
    /// </summary>
    public partial class CommunicationEngine : ICbmConnection
    {
		#region メソッド

        #region 自動パージ関連

        /// <summary>
        /// Maps a cancel-select value to the matching cancel helper and returns that helper's
        /// command result, which is 0 when no command was sent or when it succeeded. Every branch
        /// except WarmUp ends with CancelWarmUp, so cancelling any part also stops a warm-up that
        /// is still Ready or Done. A value that matches no case does nothing and returns 0.
        /// </summary>
        private int DoCancelAutoPurge(int line)
        {
            int returnValue = 0;

            switch (line)
            {
                // CancelAllLine already sets warm-up to Stop when PPURGE succeeds, because its
                // loop runs through the WarmUp index. The CancelWarmUp that follows therefore only
                // acts when the command failed and warm-up is still Ready or Done.
                case (int)CbmAutoPurge.EnumCancelSelect.All:            // 全ライン
                    {
                        returnValue = this.CancelAllLine();

                        // 自動パージがWarmupステータス以外の場合、強制Warmup終了
                        this.CancelWarmUp();
                    }
                    break;
                // The skip notice is raised before SILSKIP is executed, both inside the device
                // lock, so the notice does not depend on the command's result. No sampler or line
                // status is changed in this branch.
                case (int)CbmAutoPurge.EnumCancelSelect.Sampler:        // サンプラライン
                    {
                        // SIL配管切替スキップ通知
                        lock (this._cbmDevice)
                        {
                            this.NotifySamplerLineSkip();
                            returnValue = this._cbmCommand.Exec("SILSKIP");
                        }

                        // 自動パージがWarmupステータス以外の場合、強制Warmup終了
                        this.CancelWarmUp();
                    }
                    break;
                // LineA–LineD share one path and pass the select value on unchanged.
                // CancelPumpLine uses that value as an index into LineStatus and compares it with
                // EnumLine values, so these four select values must equal the EnumLine indices of
                // the same lines.
                case (int)CbmAutoPurge.EnumCancelSelect.LineA:          // ポンプAライン
                case (int)CbmAutoPurge.EnumCancelSelect.LineB:          // ポンプBライン
                case (int)CbmAutoPurge.EnumCancelSelect.LineC:          // ポンプCライン
                case (int)CbmAutoPurge.EnumCancelSelect.LineD:          // ポンプDライン
                    {
                        returnValue = this.CancelPumpLine(line);

                        // 自動パージがWarmupステータス以外の場合、強制Warmup終了
                        this.CancelWarmUp();
                    }
                    break;

                // CancelSamplerLine picks its command from the sampler model and the Sampler
                // line's current state, and returns that command's result.
                case (int)CbmAutoPurge.EnumCancelSelect.SamplerPort:    // オートサンプラ以外のとき
                    {
                        returnValue = this.CancelSamplerLine(line);

                        // 自動パージがWarmupステータス以外の場合、強制Warmup終了
                        this.CancelWarmUp();
                    }
                    break;

                // Only the InitConc stage is cancelled here; CancelWarmUp follows as in the other
                // branches.
                case (int)CbmAutoPurge.EnumCancelSelect.InitConc:   // 自動初期化盛り込みラインのみ
                    {
                        returnValue = this.CancelInitConc();

                        // 自動パージがWarmupステータス以外の場合、強制Warmup終了
                        this.CancelWarmUp();
                    }
                    break;

                // Only the warm-up stage is stopped. No device command is sent, so the result
                // stays 0.
                case (int)CbmAutoPurge.EnumCancelSelect.WarmUp:         // Warmup のみ
                    {
                        // 自動パージがWarmupステータスの場合、強制Warmup終了
                        this.CancelWarmUp();
                    }
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Sends PPURGE with 0 under the device lock. Only on a zero result does it turn every
        /// Ready or Done entry of LineStatus (indices 0 through WarmUp) and of SamplerStatus (0
        /// through Rinsing) into Stop; Finished and already-stopped entries are left as they are.
        /// APG_Cancel is raised whether or not the command succeeded, and the command result is
        /// returned.
        /// </summary>
        private int CancelAllLine()
        {
            int returnValue = 0;

            // Purgeコマンド発行
            lock (this._cbmDevice)
            {
                // The argument here is 0, while the single-line cancel passes the purge-line value
                // configured for that line.
                returnValue = this._cbmCommand.Set("PPURGE", 0);
            }
            
            // 自動パージのステータスを更新
            if (0 == returnValue)
            {
                // 全ライン
                for (int i = 0; i <= (int)CbmAutoPurge.EnumLine.WarmUp; i++)
                {
                    if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.LineStatus[i] ||
                        EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[i])
                    {
                        _autoPurge.Status.LineStatus[i] = EnumAutoPurgeStatus.Stop;
                    }
                }

                // SIL30A サンプラ
                for (int i = 0; i <= (int)CbmAutoPurge.EnumSampler.Rinsing; i++)
                {
                    if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.SamplerStatus[i] ||
                        EnumAutoPurgeStatus.Done == _autoPurge.Status.SamplerStatus[i])
                    {
                        _autoPurge.Status.SamplerStatus[i] = EnumAutoPurgeStatus.Stop;
                    }
                }
            }

            // エラー通知
            this.NotifyCbmError(CBM_ERROR_CODE.APG_Cancel, null);

            return returnValue;
        }

        /// <summary>
        /// Cancels one pump line only when its status is Ready or Done; otherwise nothing is sent
        /// or notified and 0 is returned. The PPURGE argument is the value configured for this slot
        /// in Method.PurgeLine, not the slot index itself.
        /// </summary>
        private int CancelPumpLine(int line)
        {
            int returnValue = 0;

            if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.LineStatus[line] ||
                EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[line])
            {
                lock (this._cbmDevice)
                {
                    returnValue = this._cbmCommand.Set("PPURGE", _autoPurge.Method.PurgeLine[line]);
                }

                // The status becomes Stop only if the device returned 0. A nonzero result leaves
                // it Ready or Done, so the next status poll still tracks and times it.
                if (0 == returnValue)
                {
                    _autoPurge.Status.LineStatus[line] = EnumAutoPurgeStatus.Stop;
                }

                // The per-line notice is raised regardless of the command result. A line value
                // outside A–D raises no notice.
                switch (line)
                {
                    case (int)CbmAutoPurge.EnumLine.LineA:
                        this.NotifyCbmError(CBM_ERROR_CODE.APG_CancelLineA, null);
                        break;
                    case (int)CbmAutoPurge.EnumLine.LineB:
                        this.NotifyCbmError(CBM_ERROR_CODE.APG_CancelLineB, null);
                        break;
                    case (int)CbmAutoPurge.EnumLine.LineC:
                        this.NotifyCbmError(CBM_ERROR_CODE.APG_CancelLineC, null);
                        break;
                    case (int)CbmAutoPurge.EnumLine.LineD:
                        this.NotifyCbmError(CBM_ERROR_CODE.APG_CancelLineD, null);
                        break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Acts only while the Sampler entry of LineStatus is Ready or Done; otherwise it returns 0
        /// and sends nothing. On a zero result, every Ready or Done sampler sub-step (0 through
        /// Rinsing) becomes Stop, as does the LineStatus entry indexed by the passed value.
        /// APG_CancelSampler is raised whether or not the command succeeded.
        /// </summary>
        private int CancelSamplerLine(int line)
        {
            int returnValue = 0;
            if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.Sampler] ||
                EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.Sampler])
            {
                // Only the Done case depends on the sampler model: a SIL30A gets IPURGE and any
                // other sampler gets SIL.APG. The Ready case below always uses SIL.APG.
                if (EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.Sampler])
                {
                    // オートパージ中のオートサンプラ分の配管は切り替えない。
                    if (true == LCID.IsSIL30A(this._componentConfig.Sampler.ID))
                    {
                        lock (this._cbmDevice)
                        {
                            returnValue = this._cbmCommand.Exec("IPURGE");
                        }
                    }
                    else
                    {
                        lock (this._cbmDevice)
                        {
                            returnValue = this._cbmCommand.Exec("SIL.APG");
                        }
                    }
                }
                else
                {
                    lock (this._cbmDevice)
                    {
                        returnValue = this._cbmCommand.Exec("SIL.APG");
                    }
                }

                // A failed command leaves all sampler statuses untouched, so polling keeps
                // advancing them as before.
                if (0 == returnValue)
                {
                    // サンプラのステータスを変更（実行中→停止）
                    for (int i = 0; i <= (int)CbmAutoPurge.EnumSampler.Rinsing; i++)
                    {
                        if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.SamplerStatus[i] ||
                            EnumAutoPurgeStatus.Done == _autoPurge.Status.SamplerStatus[i])
                        {
                            _autoPurge.Status.SamplerStatus[i] = EnumAutoPurgeStatus.Stop;
                        }
                    }

                    // オートサンプラのステータスを変更（実行中→停止）
                    _autoPurge.Status.LineStatus[line] = EnumAutoPurgeStatus.Stop;
                }

                this.NotifyCbmError(CBM_ERROR_CODE.APG_CancelSampler, null);
            }

            return returnValue;
        }

        /// <summary>
        /// Follows the pump-line cancel pattern. It is gated on the InitConc entry being Ready or
        /// Done, sends INICONC with 0 under the device lock, marks Stop only on a zero result and
        /// raises APG_CancelInitConc regardless of the result.
        /// </summary>
        private int CancelInitConc()
        {
            int returnValue = 0;
            if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.InitConc] ||
                EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.InitConc])
            {
                lock (this._cbmDevice)
                {
                    returnValue = this._cbmCommand.Set("INICONC", 0);
                }

                if (0 == returnValue)
                {
                    _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.InitConc] = EnumAutoPurgeStatus.Stop;
                }

                this.NotifyCbmError(CBM_ERROR_CODE.APG_CancelInitConc, null);
            }
            return returnValue;
        }

        /// <summary>
        /// Stops the warm-up stage locally, with no device command and no result. It does nothing
        /// unless the stage is Ready or Done, so the repeated calls from DoCancelAutoPurge have no
        /// further effect, and APG_CancelWarmUp is raised only when the status actually changes.
        /// </summary>
        private void CancelWarmUp()
        {
            if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.WarmUp] ||
                EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.WarmUp])
            {
                _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.WarmUp] = EnumAutoPurgeStatus.Stop;

                this.NotifyCbmError(CBM_ERROR_CODE.APG_CancelWarmUp, null);
            }
        }

        /// <summary>
        /// Raises at most one skip notice, for the sampler sub-step currently Done. Sub-steps are
        /// checked in the order Pump, Rinsing, MobilePhase, Needle, and the first Done one decides
        /// the notice.
        /// </summary>
        private void NotifySamplerLineSkip()
        {
            // Count over LineStatus relies on System.Linq. With no LineStatus entry Done, the
            // method returns before looking at any sampler sub-step.
            if (_autoPurge.Status.LineStatus.Count(state => state == EnumAutoPurgeStatus.Done) == 0) return;

            if (_autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Pump] == EnumAutoPurgeStatus.Done)            // サンプラ（ポンプ）
            {
                this.NotifyCbmError(CBM_ERROR_CODE.APG_SamplerSkip, null);
            }
            else if (_autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Rinsing] == EnumAutoPurgeStatus.Done)   // サンプラ（洗浄管）
            {
                // The WashBottle rinse type selects the APG variant of the rinse skip notice; any
                // other rinse type gets the plain one.
                if (_autoPurge.Method.SamplerRinseType == (int)CbmAutoPurge.EnumSamplerRinseType.WashBottle)
                {
                    this.NotifyCbmError(CBM_ERROR_CODE.APG_RinseSkipAPG, null);
                }
                else
                {
                    this.NotifyCbmError(CBM_ERROR_CODE.APG_RinseSkip, null);
                }
            }
            else if (_autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.MobilePhase] == EnumAutoPurgeStatus.Done)    // サンプラ（送液ポートA）
            {
                // Exhaust selects the exhaust skip notice and any other port solution selects the
                // needle skip notice. The Needle branch below makes the same choice with the B
                // codes.
                if (_autoPurge.Method.SamplerRinsingPortSolution == (int)CbmAutoPurge.EnumSamplerRinsingPortSolution.Exhaust)
                {
                    this.NotifyCbmError(CBM_ERROR_CODE.APG_ExhaustSkipForA, null);
                }
                else
                {
                    this.NotifyCbmError(CBM_ERROR_CODE.APG_NeedleSkipForA, null);
                }
            }
            else if (_autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Needle] == EnumAutoPurgeStatus.Done)       // サンプラ（送液ポートB）
            {
                if (_autoPurge.Method.SamplerRinsingPortSolution == (int)CbmAutoPurge.EnumSamplerRinsingPortSolution.Exhaust)
                {
                    this.NotifyCbmError(CBM_ERROR_CODE.APG_ExhaustSkipForB, null);
                }
                else
                {
                    this.NotifyCbmError(CBM_ERROR_CODE.APG_NeedleSkipForB, null);
                }
            }
        }

        #endregion

        /// <summary>
        /// オート・パージ前処理を行う
        /// </summary>
        private void DoPreAutoPurgePhase()
        {
            // 本体操作ﾛｯｸ
            KeyLock = true;

            // ステータスを実行前の情報に再設定
            _autoPurge.InitializeStatus();

            // 実行中
            _autoPurge.State = EnumAutoPurgeRunState.Preparing;
        }

        /// <summary>
        /// オート・パージ後処理を行う
        /// </summary>
        /// <param name="state"></param>
        private void DoPostAutoPurgePhase(EnumAutoPurgeRunState state)
        {
            // ステートを更新
            _autoPurge.State = state;

            // オート・パージをオート分析から呼んだものではない場合は
            // オート・パージ終了時に、本体操作ﾛｯｸを解除する。
            if (_autoPurge.IsStandAlone == true)
            {
                // KeyLock, set in DoPreAutoPurgePhase, is released here only for a stand-alone
                // run; otherwise it stays set after this call.
                KeyLock = false;
            }

            // 終了が本当に終了したものならば
            if (state == EnumAutoPurgeRunState.Completed)
            {
                // Only Completed and Canceled raise a notice; any other end state just updates
                // State.
                this.NotifyCbmError(CBM_ERROR_CODE.APG_Complete, null);
            }

            // 中断だったら
            if (state == EnumAutoPurgeRunState.Canceled)
            {
                this.NotifyCbmError(CBM_ERROR_CODE.APG_Abort, null);
            }
        }

        /// <summary>
        /// 自動パージステータスを最新のものに更新する
        /// </summary>
        /// <returns>True:自動パージ実行中 / False:自動パージ実行完了</returns>
        private bool UpdateAutoPurgeStatus()
        {
            // Polls once and returns true while any stage from index 0 through InitConc is still
            // Ready or Done. When disconnected or in error it returns false straight away, leaving
            // every status, progress and time value as it was.
            if (!this.Connected) return false;
            if (this.IsError) return false;

            // The three status words are read once into locals, so every check below works on the
            // same snapshot.
            uint lmonStatus1 = this._lmon.STATUS1;
            uint lmonStatus2 = this._lmon.STATUS2;
            uint lmonStatus3 = this._lmon.STATUS3;

            // ポンプライン ※LC-M30Aのステータス確認で対応
            for (int line = (int)CbmAutoPurge.EnumLine.LineA; line <= (int)CbmAutoPurge.EnumLine.LineD; line++)
            {
                // Each pump slot A–D is mapped through Method.PurgeLine to a single STATUS2 bit
                // (1, 2, 4 or 8). A configured value matching none of the four cases leaves 0, and
                // that slot's status is not touched in this poll.
                uint status2Line = 0;
                switch (_autoPurge.Method.PurgeLine[line])
                {
                    case (int)CbmAutoPurge.EnumPurgeLine.LineA:      // A
                        status2Line = 1;
                        break;
                    case (int)CbmAutoPurge.EnumPurgeLine.LineB:      // B
                        status2Line = 2;
                        break;
                    case (int)CbmAutoPurge.EnumPurgeLine.LineC:      // C
                        status2Line = 4;
                        break;
                    case (int)CbmAutoPurge.EnumPurgeLine.LineD:      // D
                        status2Line = 8;
                        break;
                }

                if (status2Line != 0)
                {
                    // With the bit set, Ready becomes Done and restarts the shared timer, while
                    // Done only refreshes the elapsed time. With the bit clear, Done becomes
                    // Finished and Ready stays Ready, so a line waiting its turn is not finished
                    // early.
                    if ((lmonStatus2 & status2Line) != 0)
                    {
                        // Environment.TickCount is masked with int.MaxValue to drop the sign bit,
                        // so stored times run from 0 to int.MaxValue milliseconds.
                        // CurrentStartTime and CurrentElapsedTime are single values shared by all
                        // stages, so the stage that last went Done sets the clock the others are
                        // measured against.
                        if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.LineStatus[line])
                        {
                            // 開始時刻を保持
                            _autoPurge.CurrentStartTime = Environment.TickCount & int.MaxValue;

                            // 経過時間を初期化
                            _autoPurge.CurrentElapsedTime = 0;

                            // ステータスを実行中に変更
                            _autoPurge.Status.LineStatus[line] = EnumAutoPurgeStatus.Done;
                        }
                        else if (EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[line])
                        {
                            // 現在時刻を経過時間にセットする
                            int currentTime = Environment.TickCount & int.MaxValue;

                            // オートパージ設定開始時刻に比べ、現在時刻の値が大きい場合
                            if (currentTime > _autoPurge.CurrentStartTime)
                            {
                                // In the normal case the elapsed milliseconds are the plain
                                // difference; for example, start 10,000 and now 70,000 give
                                // 60,000.
                                _autoPurge.CurrentElapsedTime = currentTime - _autoPurge.CurrentStartTime;
                            }
                            else
                            {
                                // Here the masked tick count has wrapped past int.MaxValue back to
                                // 0. Elapsed time is the distance up to the top plus the distance
                                // from 0: start 2,147,483,000 and now 500 give 647 + 500 = 1,147
                                // ms.
                                _autoPurge.CurrentElapsedTime = (int.MaxValue - _autoPurge.CurrentStartTime) + currentTime;
                            }
                        }

                    }
                    else
                    {
                        // Done becomes Finished once the line's bit clears.
                        if (EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[line])
                        {
                            _autoPurge.Status.LineStatus[line] = EnumAutoPurgeStatus.Finished;
                        }
                    }
                }
            }

            // サンプラライン ※サンプラのステータス確認で対応
            if (_autoPurge.Method.PurgeSampler)
            {
                // state_first is set when any sampler step goes from Ready to Done in this poll,
                // and it restarts the shared timer below. state_process is set when a step was
                // already Done and its bit is still set, so the elapsed time is refreshed.
                bool state_first = false;       // ステータス変更 対象／対象外のライン数
                bool state_process = false;     // ステータス実行中

                // サンプラDLLの確認
                if (true == LCID.IsSIL30A(this._componentConfig.Sampler.ID))        // SIL使用
                {
                    // With RNSTYPE WashPumpSide, four sub-steps are tracked: Pump, Rinsing,
                    // MobilePhase and Needle. Pump and Rinsing also need the 0x08000000 bit of
                    // STATUS2 besides their own flag, while MobilePhase and Needle use separate
                    // STATUS2 bits. Each step follows the pump-line rule: a set bit moves Ready to
                    // Done or marks an ongoing Done, and a clear bit moves Done to Finished.
                    if (this._ltbl.Par2.RNSTYPE == (int)CBMCommand.EnumRNSTYPE.WashPumpSide)       // L and R
                    {
                        // inj
                        if ((((lmonStatus2 & 0x08000000) != 0) && ((lmonStatus2 & STATUS2_IPURGING_INJ) != 0)))
                        {
                            if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Pump])
                            {
                                state_first = true;
                                _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Pump] = EnumAutoPurgeStatus.Done;
                            }
                            else if (EnumAutoPurgeStatus.Done == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Pump])
                            {
                                state_process = true;
                            }
                        }
                        else
                        {
                            if (EnumAutoPurgeStatus.Done == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Pump])
                            {
                                _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Pump] = EnumAutoPurgeStatus.Finished;
                            }
                        }

                        // rns
                        if ((((lmonStatus2 & 0x08000000) != 0) && ((lmonStatus2 & STATUS2_IPURGING_RNS) != 0)))
                        {
                            if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Rinsing])
                            {
                                state_first = true;
                                _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Rinsing] = EnumAutoPurgeStatus.Done;
                            }
                            else if (EnumAutoPurgeStatus.Done == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Rinsing])
                            {
                                state_process = true;
                            }
                        }
                        else
                        {
                            if (EnumAutoPurgeStatus.Done == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Rinsing])
                            {
                                _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Rinsing] = EnumAutoPurgeStatus.Finished;
                            }
                        }

                        // A
                        if ((lmonStatus2 & 0x10000000) != 0)
                        {
                            if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.MobilePhase])
                            {
                                state_first = true;
                                _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.MobilePhase] = EnumAutoPurgeStatus.Done;
                            }
                            else if (EnumAutoPurgeStatus.Done == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.MobilePhase])
                            {
                                state_process = true;
                            }
                        }
                        else
                        {
                            if (EnumAutoPurgeStatus.Done == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.MobilePhase])
                            {
                                _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.MobilePhase] = EnumAutoPurgeStatus.Finished;
                            }
                        }

                        // B
                        if ((lmonStatus2 & 0x20000000) != 0)
                        {
                            if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Needle])
                            {
                                state_first = true;
                                _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Needle] = EnumAutoPurgeStatus.Done;
                            }
                            else if (EnumAutoPurgeStatus.Done == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Needle])
                            {
                                state_process = true;
                            }
                        }
                        else
                        {
                            if (EnumAutoPurgeStatus.Done == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Needle])
                            {
                                _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Needle] = EnumAutoPurgeStatus.Finished;
                            }
                        }
                    }
                    else        // R only
                    {
                        // rns
                        if ((lmonStatus2 & STATUS2_IPURGING_RNS) != 0)
                        {
                            // For any RNSTYPE other than WashPumpSide, only Rinsing and Pump are
                            // tracked, each from its own STATUS2 flag with no extra bit.
                            // MobilePhase and Needle keep whatever status they had.
                            if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Rinsing])
                            {
                                state_first = true;
                                _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Rinsing] = EnumAutoPurgeStatus.Done;
                            }
                            else if (EnumAutoPurgeStatus.Done == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Rinsing])
                            {
                                state_process = true;
                            }
                        }
                        else
                        {
                            if (EnumAutoPurgeStatus.Done == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Rinsing])
                            {
                                _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Rinsing] = EnumAutoPurgeStatus.Finished;
                            }
                        }

                        // inj
                        if ((lmonStatus2 & STATUS2_IPURGING_INJ) != 0)
                        {
                            if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Pump])
                            {
                                state_first = true;
                                _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Pump] = EnumAutoPurgeStatus.Done;
                            }
                            else if (EnumAutoPurgeStatus.Done == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Pump])
                            {
                                state_process = true;
                            }
                        }
                        else
                        {
                            if (EnumAutoPurgeStatus.Done == _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Pump])
                            {
                                _autoPurge.Status.SamplerStatus[(int)CbmAutoPurge.EnumSampler.Pump] = EnumAutoPurgeStatus.Finished;
                            }
                        }
                    }

                    // The Sampler line entry follows its sub-steps: it goes from Ready to Done
                    // while any sub-step 0 through Rinsing is Done, and from Done to Finished once
                    // none is. This derived change sets neither state_first nor state_process.
                    bool sampler_purge = false;
                    for (int i = 0; i <= (int)CbmAutoPurge.EnumSampler.Rinsing; i++)
                    {
                        if (EnumAutoPurgeStatus.Done == _autoPurge.Status.SamplerStatus[i])
                        {
                            sampler_purge = true;
                            break;
                        }
                    }
                    if (true == sampler_purge)
                    {
                        if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.Sampler])
                        {
                            _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.Sampler] = EnumAutoPurgeStatus.Done;
                        }
                    }
                    else
                    {
                        if (EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.Sampler])
                        {
                            _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.Sampler] = EnumAutoPurgeStatus.Finished;
                        }
                    }
                }
                else        // 非SIL使用
                {
                    // Without a SIL30A, the Sampler line is driven directly by the STATUS1_PURGE
                    // flag, with no sub-steps tracked.
                    if ((lmonStatus1 & STATUS1_PURGE) != 0)
                    {
                        if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.Sampler])
                        {
                            state_first = true;
                            _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.Sampler] = EnumAutoPurgeStatus.Done;
                        }
                        else if (EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.Sampler])
                        {
                            state_process = true;
                        }
                    }
                    else
                    {
                        if (EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.Sampler])
                        {
                            _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.Sampler] = EnumAutoPurgeStatus.Finished;
                        }
                    }
                }

                // The restart runs before the elapsed-time update, so a step that went Done in
                // this poll starts timing from now.
                if (true == state_first)
                {
                    // 開始時刻を保持
                    _autoPurge.CurrentStartTime = Environment.TickCount & int.MaxValue;

                    // 経過時間を初期化
                    _autoPurge.CurrentElapsedTime = 0;
                }

                // Uses the same wrap-aware elapsed calculation as the pump lines, on the shared
                // start time.
                if (true == state_process)
                {
                    // 現在時刻を経過時間にセットする
                    int currentTime = Environment.TickCount & int.MaxValue;

                    // オートパージ設定開始時刻に比べ、現在時刻の値が大きい場合
                    if (currentTime > _autoPurge.CurrentStartTime)
                    {
                        _autoPurge.CurrentElapsedTime = currentTime - _autoPurge.CurrentStartTime;
                    }
                    else
                    {
                        _autoPurge.CurrentElapsedTime = (int.MaxValue - _autoPurge.CurrentStartTime) + currentTime;
                    }
                }
            }

            // 初期化濃度
            if (_autoPurge.Method.InitConc)
            {
                // InitConc follows the pump-line rule using the 128 bit of STATUS3, including its
                // own restart of the shared timer on Ready to Done.
                if ((lmonStatus3 & 128) != 0)
                {
                    if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.InitConc])
                    {
                        // 開始時刻を保持
                        _autoPurge.CurrentStartTime = Environment.TickCount & int.MaxValue;

                        // 経過時間を初期化
                        _autoPurge.CurrentElapsedTime = 0;

                        // ステータスを実行中に変更
                        _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.InitConc] = EnumAutoPurgeStatus.Done;
                    }
                    else if (EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.InitConc])
                    {
                        // 現在時刻を経過時間にセットする
                        int currentTime = Environment.TickCount & int.MaxValue;

                        // オートパージ設定開始時刻に比べ、現在時刻の値が大きい場合
                        if (currentTime > _autoPurge.CurrentStartTime)
                        {
                            _autoPurge.CurrentElapsedTime = currentTime - _autoPurge.CurrentStartTime;
                        }
                        else
                        {
                            _autoPurge.CurrentElapsedTime = (int.MaxValue - _autoPurge.CurrentStartTime) + currentTime;
                        }
                    }
                }
                else
                {
                    if (EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.InitConc])
                    {
                        _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.InitConc] = EnumAutoPurgeStatus.Finished;
                    }
                }
            }

            // totalSec sums, in seconds, the configured length of every stage that is Ready, Done
            // or Finished. remainSec sums the full length of Ready stages plus whatever is left of
            // Done stages. Stopped stages, and stages in any other state, add to neither sum and
            // keep their previous progress.
            int totalSec = 0;
            int remainSec = 0;

            // ポンプライン（ポンプ１～ポンプ４）
            for (int purgeTime = (int)CbmAutoPurge.EnumLine.LineA; purgeTime <= (int)CbmAutoPurge.EnumLine.LineD; purgeTime++)
            {
                // A Ready stage gets progress 0 and its full length counts as remaining; for
                // example, PurgeTime 5 adds 300 to both sums.
                if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.LineStatus[purgeTime])  // Ready
                {
                    _autoPurge.Status.LineProgress[purgeTime] = 0;
                    totalSec += _autoPurge.Method.PurgeTime[purgeTime] * 60;
                    remainSec += _autoPurge.Method.PurgeTime[purgeTime] * 60;
                }
                else if (EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[purgeTime]) // Doneの場合、実行時間を取得
                {
                    // Percent comes from milliseconds: elapsed/10 divided by the length in seconds
                    // equals elapsed*100/(seconds*1000), using integer division. For example,
                    // 90,000 ms on a 5-minute line gives 9,000/300 = 30.
                    _autoPurge.Status.LineProgress[purgeTime] = (_autoPurge.CurrentElapsedTime / 10) / (_autoPurge.Method.PurgeTime[purgeTime] * 60);

                    // Clamped to 99 so that a Done stage never shows 100 before it becomes
                    // Finished.
                    if (_autoPurge.Status.LineProgress[purgeTime] >= 100)
                    {
                        // パーセンテージなので最高値は９９にしておく。
                        _autoPurge.Status.LineProgress[purgeTime] = 99;
                    }

                    totalSec += _autoPurge.Method.PurgeTime[purgeTime] * 60;

                    // Remaining seconds subtract only whole elapsed seconds: 300 - 90,000/1000 =
                    // 210. A zero or negative remainder is dropped rather than reducing remainSec.
                    int remainTime = _autoPurge.Method.PurgeTime[purgeTime] * 60;

                    // ここは 秒表示 / 1000 にする。ミリ秒表示の場合、リアルにならない。
                    remainTime -= _autoPurge.CurrentElapsedTime / 1000;

                    // 残り時間が 0 以上は、残り時間に設定する。0 以下の場合は時間切れが来ているのであるべき。
                    if (remainTime > 0)
                    {
                        remainSec += remainTime;
                    }
                }
                else if (EnumAutoPurgeStatus.Finished == _autoPurge.Status.LineStatus[purgeTime])    // Finished
                {
                    // Finished stages show FLOWPROGRAM_START_INDEX as their progress and count
                    // only toward the total.
                    _autoPurge.Status.LineProgress[purgeTime] = FLOWPROGRAM_START_INDEX;
                    totalSec += _autoPurge.Method.PurgeTime[purgeTime] * 60;
                }
            }

            // With a SIL30A, each sampler sub-step Pump through Rinsing is timed from its own
            // SamplerPurgeTime. Minutes are scaled by 60 and truncated to int, so 1.5 gives 90
            // seconds.
            if (true == LCID.IsSIL30A(this._componentConfig.Sampler.ID)) // SIL使用
            {
                // サンプラSIL30A
                for (int purgeTime = (int)CbmAutoPurge.EnumSampler.Pump; purgeTime <= (int)CbmAutoPurge.EnumSampler.Rinsing; purgeTime++)
                {
                    if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.SamplerStatus[purgeTime])  // Ready
                    {
                        _autoPurge.Status.SamplerProgress[purgeTime] = 0;
                        totalSec += (int)(_autoPurge.Method.SamplerPurgeTime[purgeTime] * 60);
                        remainSec += (int)(_autoPurge.Method.SamplerPurgeTime[purgeTime] * 60);
                    }
                    else if (EnumAutoPurgeStatus.Done == _autoPurge.Status.SamplerStatus[purgeTime]) // Doneの場合、実行時間を取得
                    {
                        _autoPurge.Status.SamplerProgress[purgeTime] = (_autoPurge.CurrentElapsedTime / 10) / (int)(_autoPurge.Method.SamplerPurgeTime[purgeTime] * 60);

                        if (_autoPurge.Status.SamplerProgress[purgeTime] >= 100)
                        {
                            // パーセンテージなので最高値は９９にしておく。
                            _autoPurge.Status.SamplerProgress[purgeTime] = 99;
                        }

                        totalSec += (int)(_autoPurge.Method.SamplerPurgeTime[purgeTime] * 60);

                        int remainTime = (int)(_autoPurge.Method.SamplerPurgeTime[purgeTime] * 60);

                        // ここは 秒表示 / 1000 にする。ミリ秒表示の場合、リアルにならない。
                        remainTime -= _autoPurge.CurrentElapsedTime / 1000;

                        // 残り時間が 0 以上は、残り時間に設定する。0 以下の場合は時間切れが来ているので設定しない
                        if (remainTime > 0)
                        {
                            remainSec += remainTime;
                        }
                    }
                    else if (EnumAutoPurgeStatus.Finished == _autoPurge.Status.SamplerStatus[purgeTime])    // Finished
                    {
                        _autoPurge.Status.SamplerProgress[purgeTime] = FLOWPROGRAM_START_INDEX;
                        totalSec += (int)(_autoPurge.Method.SamplerPurgeTime[purgeTime] * 60);
                    }
                }
            }
            else        // 従来品
            {
                // Without a SIL30A, the Sampler line entry is timed as one stage using the Pump
                // entry of SamplerPurgeTime.
                if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.Sampler])  // Ready
                {
                    _autoPurge.Status.LineProgress[(int)CbmAutoPurge.EnumLine.Sampler] = 0;
                    totalSec += (int)(_autoPurge.Method.SamplerPurgeTime[(int)CbmAutoPurge.EnumSampler.Pump] * 60);
                    remainSec += (int)(_autoPurge.Method.SamplerPurgeTime[(int)CbmAutoPurge.EnumSampler.Pump] * 60);
                }
                else if (EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.Sampler]) // Doneの場合、実行時間を取得
                {
                    _autoPurge.Status.LineProgress[(int)CbmAutoPurge.EnumLine.Sampler] = (_autoPurge.CurrentElapsedTime / 10) / (int)(_autoPurge.Method.SamplerPurgeTime[(int)CbmAutoPurge.EnumSampler.Pump] * 60);

                    if (_autoPurge.Status.LineProgress[(int)CbmAutoPurge.EnumLine.Sampler] >= 100)
                    {
                        // パーセンテージなので最高値は９９にしておく。
                        _autoPurge.Status.LineProgress[(int)CbmAutoPurge.EnumLine.Sampler] = 99;
                    }

                    totalSec += (int)(_autoPurge.Method.SamplerPurgeTime[(int)CbmAutoPurge.EnumSampler.Pump] * 60);

                    int remainTime = (int)(_autoPurge.Method.SamplerPurgeTime[(int)CbmAutoPurge.EnumSampler.Pump] * 60);

                    // ここは 秒表示 / 1000 にする。ミリ秒表示の場合、リアルにならない。
                    remainTime -= _autoPurge.CurrentElapsedTime / 1000;

                    // 残り時間が 0 以上は、残り時間に設定する。0 以下の場合は時間切れが来ているので設定しない
                    if (remainTime > 0)
                    {
                        remainSec += remainTime;
                    }
                }
                else if (EnumAutoPurgeStatus.Finished == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.Sampler])    // Finished
                {
                    _autoPurge.Status.LineProgress[(int)CbmAutoPurge.EnumLine.Sampler] = FLOWPROGRAM_START_INDEX;
                    totalSec += (int)(_autoPurge.Method.SamplerPurgeTime[(int)CbmAutoPurge.EnumSampler.Pump] * 60);
                }
            }

            // 初期化濃度
            if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.InitConc])  // Ready
            {
                // InitConc is counted from InitConcTime with the same Ready, Done and Finished
                // accounting as the pump lines.
                _autoPurge.Status.LineProgress[(int)CbmAutoPurge.EnumLine.InitConc] = 0;
                totalSec += _autoPurge.Method.InitConcTime * 60;
                remainSec += _autoPurge.Method.InitConcTime * 60;
            }
            else if (EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.InitConc]) // Doneの場合、実行時間を取得
            {
                _autoPurge.Status.LineProgress[(int)CbmAutoPurge.EnumLine.InitConc] = (_autoPurge.CurrentElapsedTime / 10) / (_autoPurge.Method.InitConcTime * 60);

                if (_autoPurge.Status.LineProgress[(int)CbmAutoPurge.EnumLine.InitConc] >= 100)
                {
                    // パーセンテージなので最高値は９９にしておく。
                    _autoPurge.Status.LineProgress[(int)CbmAutoPurge.EnumLine.InitConc] = 99;
                }

                totalSec += _autoPurge.Method.InitConcTime * 60;

                int remainTime = _autoPurge.Method.InitConcTime * 60;

                // ここは 秒表示 / 1000 にする。ミリ秒表示の場合、リアルにならない。
                remainTime -= _autoPurge.CurrentElapsedTime / 1000;

                // 残り時間が 0 以上は、残り時間に設定する。0 以下の場合は時間切れが来ているので設定しない
                if (remainTime > 0)
                {
                    remainSec += remainTime;
                }
            }
            else if (EnumAutoPurgeStatus.Finished == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.InitConc])    // Finished
            {
                _autoPurge.Status.LineProgress[(int)CbmAutoPurge.EnumLine.InitConc] = FLOWPROGRAM_START_INDEX;
                totalSec += _autoPurge.Method.InitConcTime * 60;
            }

            // ウォームアップ
            if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.WarmUp])  // Ready
            {
                // Warm-up is counted from WaitTime. Its status is not advanced anywhere in this
                // method, so this block only reports the status it already has.
                _autoPurge.Status.LineProgress[(int)CbmAutoPurge.EnumLine.WarmUp] = 0;
                totalSec += _autoPurge.Method.WaitTime * 60;
                remainSec += _autoPurge.Method.WaitTime * 60;
            }
            else if (EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.WarmUp]) // Doneの場合、実行時間を取得
            {
                _autoPurge.Status.LineProgress[(int)CbmAutoPurge.EnumLine.WarmUp] = (_autoPurge.CurrentElapsedTime / 10) / (_autoPurge.Method.WaitTime * 60);

                if (_autoPurge.Status.LineProgress[(int)CbmAutoPurge.EnumLine.WarmUp] >= 100)
                {
                    // パーセンテージなので最高値は９９にしておく。
                    _autoPurge.Status.LineProgress[(int)CbmAutoPurge.EnumLine.WarmUp] = 99;
                }

                totalSec += _autoPurge.Method.WaitTime * 60;

                int remainTime = _autoPurge.Method.WaitTime * 60;

                // ここは 秒表示 / 1000 にする。ミリ秒表示の場合、リアルにならない。
                remainTime -= _autoPurge.CurrentElapsedTime / 1000;

                // 残り時間が 0 以上は、残り時間に設定する。0 以下の場合は時間切れが来ているので設定しない
                if (remainTime > 0)
                {
                    remainSec += remainTime;
                }
            }
            else if (EnumAutoPurgeStatus.Finished == _autoPurge.Status.LineStatus[(int)CbmAutoPurge.EnumLine.WarmUp])    // Finished
            {
                _autoPurge.Status.LineProgress[(int)CbmAutoPurge.EnumLine.WarmUp] = FLOWPROGRAM_START_INDEX;
                totalSec += _autoPurge.Method.WaitTime * 60;
            }


            // 進捗計算
            if (totalSec > 0)
            {
                // Overall percent is the share of total time already used; total 900 s with 510 s
                // remaining gives 390*100/900 = 43. With a total of 0, Progress keeps its previous
                // value.
                _autoPurge.Status.Progress = ((totalSec - remainSec) * 100) / totalSec;
            }

            // Both times are published in minutes as doubles, so 900 s becomes 15.0.
            _autoPurge.Status.TotalTime = totalSec / 60.0;

            _autoPurge.Status.RemainTime = remainSec / 60.0;

            // 動作フラグ
            bool state = false;

            // The run counts as active while any stage from index 0 through InitConc is still
            // Ready or Done. Stop and Finished stages do not keep it running.
            for (int i = 0; i <= (int)CbmAutoPurge.EnumLine.InitConc; i++)
            {
                if (EnumAutoPurgeStatus.Ready == _autoPurge.Status.LineStatus[i] || EnumAutoPurgeStatus.Done == _autoPurge.Status.LineStatus[i])
                {
                    state = true;
                    break;
                }
            }

            return state;
        }

        #endregion
    }
}
