/*
 * Runs one refractive index detector (RID) auto-purge and handles auto-purge cancel requests for
 * every purge line. ProcessRIDAutoPurge sets the purge flows and starts the pump if needed, writes
 * the purge time and start flag to the device, and then polls every 500 ms. Each poll either
 * drains the shared cancel queue or checks the elapsed time against the method's purge minutes.
 * Cancel requests go through DoCancelAutoPurge to per-line handlers, which send device commands,
 * mark entries in _autoPurge.Status as Cancel and raise notifications through NotifyCbmError.
 * Device access is serialized by locking _cbmDevice, and DoPreAutoPurgePhase and
 * DoPostAutoPurgePhase bracket a method run by setting the key lock and the run state.
 */
namespace Calvetix.LCDriver.CBM20A.CbmNet
{
    using Calvetix.LCDriver.CbmNet;
    using Calvetix.LCDriver.CommonData;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    public partial class CbmConnection : ICbmConnection_CBM20A
    {
        /// <summary>
        /// ＲＩＤのオートパージを実行します。
        /// </summary>
        /// <param name="method">[in]オートパージメソッド</param>
        /// <param name="detIndex">[in]０：ＲＩＤＡ　１：ＲＩＤＢ</param>
        /// <param name="isPumpOnForRIDAutopurge">[in, out]ポンプを駆動していたかどうか</param>
        /// <returns>オートパージ実行状態</returns>
        private EnumAutoPurgeRunState ProcessRIDAutoPurge(AutoPurgeMethodData method, int detIndex, ref bool isPumpOnForRIDAutopurge)
        {
            // Set on both the cancel and the finish path below; the final hr check can still turn
            // it into Error.
            EnumAutoPurgeRunState ret;

            // Holds only the latest device result: the flag write at the start of the purge
            // overwrites any pump-on result, so that write decides whether the wait loop runs.
            int hr = CRError.S_OK;

            // Blocks the calling thread for two seconds before the start time is taken, so this
            // delay is not counted in the purge time.
            Thread.Sleep(2000);

            // Masking with Int32.MaxValue clears the sign bit, so the tick count stays in
            // 0..Int32.MaxValue even after Environment.TickCount wraps negative; the elapsed-time
            // code below relies on this range.
            _autoPurge.CurrentStartTime = Environment.TickCount & Int32.MaxValue;
            _autoPurge.CurrentElapsedTime = 0;

            bool isCanceled = false;

            /* オートパージ項目の番号と、オートパージを開始するレジスタ名称、
               パージ時間をセットするレジスタ名称と、その時間(分値)
            */
            int[] autoPurgeFlag = { (int)AutoPurgeLine.RIDA, (int)AutoPurgeLine.RIDB };
            // Register names indexed by detIndex, 0 for RIDA and 1 for RIDB; any other index
            // throws IndexOutOfRangeException.
            string[] REG_AUTOPURGE_FLAG = { "ARIDPRG", "BRIDPRG" };
            string[] REG_AUTOPURGE_TIME = { "ARIDPTM", "BRIDPTM" };

            int[] autopurgeTime = { method.RIDetectorA_PurgeTime, method.RIDetectorB_PurgeTime };
            // Purge times are in minutes; the loop below multiplies by 60000 to compare against
            // milliseconds, so 10 minutes gives a 600000 ms limit.
            int[] timeout = { method.RIDetectorA_PurgeTime, method.RIDetectorB_PurgeTime }; // ＲＩＤＡ、ＲＩＤＢのオートパージタイムアウト値

            // まだポンプを駆動していない場合はポンプを駆動して、フローレートをセットする
            if (isPumpOnForRIDAutopurge == false)
            {
                // The ref flag lets the caller carry pump state from a RIDA run into a RIDB run,
                // so a second call skips this flow setup and keeps the running pump.
                lock (_cbmDevice)
                {
                    // 各レジスタにパージ用の流量をセットする
                    _cbmCommand.Set("A.FLOW", (float)method.Flow_RIDPurge); // フローA
                    // The B, C and D method flows go both to the per-channel registers and to the
                    // T.FLOW2..T.FLOW4 total registers, and the A flow also goes to T.FLOW.
                    _cbmCommand.Set("B.FLOW", (float)method.FlowB_RIDPurge); // フローB
                    _cbmCommand.Set("C.FLOW", (float)method.FlowC_RIDPurge); // フローC
                    _cbmCommand.Set("D.FLOW", (float)method.FlowD_RIDPurge); // フローD
                    _cbmCommand.Set("T.FLOW", (float)method.Flow_RIDPurge);  // トータルフローA
                    _cbmCommand.Set("T.FLOW2", (float)method.FlowB_RIDPurge);  // トータルフローB
                    _cbmCommand.Set("T.FLOW3", (float)method.FlowC_RIDPurge);  // トータルフローC
                    _cbmCommand.Set("T.FLOW4", (float)method.FlowD_RIDPurge);  // トータルフローD
                }

                // If the pump cannot be started, the flow registers are put back to the LPAR
                // values so the device does not keep the purge flows.
                hr = SetPumpOn(true);

                if (hr != CRError.S_OK)
                {
                    lock (_cbmDevice)
                    {
                        // LPAR indices 0 to 4, 132, 196 and 197 hold the normal A-D and total
                        // flows; the same mapping is used again when the purge ends.
                        _cbmCommand.Set("A.FLOW", _lpar.GetValue(0)); // 流量A
                        _cbmCommand.Set("B.FLOW", _lpar.GetValue(1)); // 流量B
                        _cbmCommand.Set("C.FLOW", _lpar.GetValue(2)); // 流量C
                        _cbmCommand.Set("D.FLOW", _lpar.GetValue(3)); // 流量D
                        _cbmCommand.Set("T.FLOW", _lpar.GetValue(4)); // トータル流量
                        _cbmCommand.Set("T.FLOW2", _lpar.GetValue(132)); // トータル流量B
                        _cbmCommand.Set("T.FLOW3", _lpar.GetValue(196)); // トータル流量C
                        _cbmCommand.Set("T.FLOW4", _lpar.GetValue(197)); // トータル流量D
                    }
                }

                // Set even when the pump failed to start, so the caller will not repeat the flow
                // setup on the next RID run.
                isPumpOnForRIDAutopurge = true;
            }

            lock (_cbmDevice)
            {
                // The purge time is written before the start flag so the device has the duration
                // when the purge begins.
                hr = _cbmCommand.Set(REG_AUTOPURGE_TIME[detIndex], (float)autopurgeTime[detIndex]);
                hr = _cbmCommand.Set(REG_AUTOPURGE_FLAG[detIndex], (float)EnumSwitch.ON);

                // The status change happens under the same lock as the start command, so other
                // threads that lock _cbmDevice see Purging only after the flag write.
                _autoPurge.Status.LineStatus[autoPurgeFlag[detIndex]] = EnumAutoPurgeStatus.Purging;    // 実行中
            }

            if (hr == CRError.S_OK)
            {
                while (true)
                {
                    // WaitOne returns true when a cancel is signaled; otherwise it times out after
                    // 500 ms, which sets the polling period for the elapsed-time and status
                    // checks.
                    if (_autoPurgeCancelEvent.WaitOne(500))
                    {
                        // イベント受信
                        List<int> autoPurgeCancelQueue = new List<int>();

                        // The queue is drained into a local list under its own lock, so the cancel
                        // handlers, which take _cbmDevice, run without holding the queue lock.
                        lock(_autoPurgeCancelQueue)
                        {
                            while (_autoPurgeCancelQueue.Count > 0)
                            {
                                autoPurgeCancelQueue.Add(_autoPurgeCancelQueue.Dequeue());
                            }
                        }

                        // Only entries for all lines or for this detector's line are acted on;
                        // other entries have already been removed from the queue and are dropped.
                        foreach (int cancelLine in autoPurgeCancelQueue)
                        {
                            if (cancelLine == (int)AutoPurgeLine.ALL_LINE ||
                                cancelLine == autoPurgeFlag[detIndex])
                            {
                                isCanceled = true;
                                DoCancelAutoPurge(cancelLine);
                            }
                        }

                        if (isCanceled == true)
                        {
                            break;
                        }
                    }
                    else
                    {
                        // イベント未受信(期待動作)
                        
                        // オートパージ時間が経過したらタイムアウト
                        int currentTime = Environment.TickCount & Int32.MaxValue;

                        // Elapsed time is measured from CurrentStartTime in the masked tick range,
                        // and the value is kept in CurrentElapsedTime for status readers.
                        int elapsedTime;
                        if (currentTime >= _autoPurge.CurrentStartTime)
                        {
                            elapsedTime = currentTime - _autoPurge.CurrentStartTime;
                        }
                        else
                        {
                            // Wrap case: with start 2147483000 and current 100, elapsed is
                            // 2147483647 - 2147483000 + 100 = 747 ms.
                            elapsedTime = Int32.MaxValue - _autoPurge.CurrentStartTime + currentTime;
                        }

                        // When the limit is reached the loop ends as a normal finish; the device
                        // is not sent an OFF flag on this path.
                        if (elapsedTime >= (timeout[detIndex] * 60 * 1000))
                        {
                            break;
                        }
                        else
                        {
                            _autoPurge.CurrentElapsedTime = elapsedTime;

                            bool isError = false;

                            // Refreshes the purge status from the device on each poll; an error
                            // returns at once, before the pump-stop and flow-restore block at the
                            // end.
                            UpdateAutoPurgeStatus(ref isError);

                            if (isError == true)
                            {
                                return EnumAutoPurgeRunState.Error;
                            }
                        }
                    }
                }
            }

            // キャンセルされた場合は、状態を中止に設定して、オートパージを停止する。
            if (isCanceled == true)
            {
                // CancelRIDAutoPurge acts only while the line is Purging or Wait. If the cancel
                // handler has already set it to Cancel, no second notification is sent. The next
                // line sets Cancel in any case.
                CancelRIDAutoPurge(detIndex);
                // Cancel is set after the call, so the line ends as Cancel even when the handler
                // had nothing to do.
                _autoPurge.Status.LineStatus[autoPurgeFlag[detIndex]] = EnumAutoPurgeStatus.Cancel; // 中止

                // オートパージをOFFにして終了
                _cbmCommand.Set(REG_AUTOPURGE_FLAG[detIndex], (float)EnumSwitch.OFF);
                // The pump is stopped here, and it may be stopped again in the block below if RIDB
                // is not waiting.
                SetPumpOn(false);
                ret = EnumAutoPurgeRunState.Cancel;
            }
            else
            {
                // キャンセルされなかった場合は、終了処理

                // パージを開始した項目が実行中のままなら、状態を終了に設定する。
                if (_autoPurge.Status.LineStatus[autoPurgeFlag[detIndex]] == EnumAutoPurgeStatus.Purging)
                {
                    // A line whose status was changed elsewhere during the purge, for example to
                    // Cancel, keeps that status and is not overwritten with Done.
                    _autoPurge.Status.LineStatus[autoPurgeFlag[detIndex]] = EnumAutoPurgeStatus.Done; // 終了
                }

                ret = EnumAutoPurgeRunState.Done;
            }

            // ＲＩＤＢのオートパージが待機中でなければ、ポンプを停止してLPARの値にレジスタを戻す。
            lock (_cbmDevice)
            {
                // Only RIDB is checked: after a RIDA run with RIDB still in Wait, the pump and
                // purge flows are left on for the RIDB run that follows.
                if (_autoPurge.Status.LineStatus[autoPurgeFlag[1]] != EnumAutoPurgeStatus.Wait)
                {
                    SetPumpOn(false);

                    _cbmCommand.Set("A.FLOW", _lpar.GetValue(0)); // 流量A	
                    _cbmCommand.Set("B.FLOW", _lpar.GetValue(1)); // 流量B	
                    _cbmCommand.Set("C.FLOW", _lpar.GetValue(2)); // 流量C	
                    _cbmCommand.Set("D.FLOW", _lpar.GetValue(3)); // 流量D	
                    _cbmCommand.Set("T.FLOW", _lpar.GetValue(4)); // トータル流量
                    _cbmCommand.Set("T.FLOW2", _lpar.GetValue(132)); // トータル流量B
                    _cbmCommand.Set("T.FLOW3", _lpar.GetValue(196)); // トータル流量C
                    _cbmCommand.Set("T.FLOW4", _lpar.GetValue(197)); // トータル流量D
                }
            }

            // A failed start command overrides Done or Cancel, so the caller sees Error whenever
            // hr is not S_OK.
            if (hr != CRError.S_OK)
            {
                ret = EnumAutoPurgeRunState.Error;
            }

            return ret;
        }

        /// <summary>
        /// オートパージのキャンセル処理を行います。
        /// </summary>
        /// <param name="line">[in]キャンセルする項目</param>
        /// <returns>メソッドの戻り値</returns>
        private int DoCancelAutoPurge(int line)
        {
            int rt = CRError.S_OK;

            // Every case except WARMUP, RIDA and RIDB also cancels the warm-up task; an unknown
            // line does nothing and returns S_OK.
            switch (line)
            {
                case (int)AutoPurgeLine.ALL_LINE:
                    rt = CancelAllLine();
                    CancelWarmUp();
                    break;
                case (int)AutoPurgeLine.AS_SKIP:
                    lock (_cbmDevice)
                    {
                        this.NotifySamplerLineSkip();
                        // The skip notification is sent before SILSKIP runs, while the sampler
                        // step statuses still show which step is Purging.
                        rt = _cbmCommand.Exec("SILSKIP");
                    }
                    CancelWarmUp();
                    break;
                case (int)AutoPurgeLine.LINE1:
                case (int)AutoPurgeLine.LINE2:
                case (int)AutoPurgeLine.LINE3:
                case (int)AutoPurgeLine.LINE4:
                    rt = CancelPumpLine(line);
                    CancelWarmUp();
                    break;
                case (int)AutoPurgeLine.SAMPLER:
                    rt = CancelSamplerLine(line);
                    CancelWarmUp();
                    break;
                case (int)AutoPurgeLine.INITCONC:
                    rt = CancelInitConc();
                    CancelWarmUp();
                    break;
                case (int)AutoPurgeLine.WARMUP:
                    CancelWarmUp();
                    break;
                case (int)AutoPurgeLine.RIDA:
                    // RID cancels only change status and notify; the device flag is turned off by
                    // ProcessRIDAutoPurge when it sees the cancel, and rt stays S_OK.
                    CancelRIDAutoPurge((int)EnumModulePort.A);
                    break;
                case (int)AutoPurgeLine.RIDB:
                    CancelRIDAutoPurge((int)EnumModulePort.B);
                    break;
            }

            return rt;
        }

        /// <summary>
        /// 全オートパージのキャンセルを行います。
        /// </summary>
        /// <returns>メソッドの戻り値</returns>
        private int CancelAllLine()
        {
            int rt = CRError.S_OK;

            lock (_cbmDevice)
            {
                // 全オートパージを中止
                rt = _cbmCommand.Set("PPURGE", (float)EnumSwitch.OFF);
            }

            // Statuses change only if the device accepted the stop, and only Purging or Wait
            // entries become Cancel, so Done entries keep Done; the all-lines notification is sent
            // either way.
            if (rt == CRError.S_OK)
            {
                // オートパージの進行状況を中止に修正する
                for (int i = 0; i < 9; i++)
                {
                    // Covers the first nine line statuses and the four sampler step statuses.
                    if (_autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Purging ||
                        _autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Wait)
                    {
                        _autoPurge.Status.LineStatus[i] = EnumAutoPurgeStatus.Cancel;
                    }
                }

                for (int i = 0; i < 4; i++)
                {
                    if (_autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Purging ||
                        _autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Wait)
                    {
                        _autoPurge.Status.SamplerStatus[i] = EnumAutoPurgeStatus.Cancel;
                    }
                }
            }

            NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_CANCELED_ALL, null);

            return rt;
        }

        /// <summary>
        /// ポンプオートパージのキャンセルを行います。
        /// </summary>
        /// <param name="line">[in]キャンセルする項目</param>
        /// <returns>メソッドの戻り値</returns>
        private int CancelPumpLine(int line)
        {
            int rt = CRError.S_OK;

            // Lines already Done, Cancel or never started are left alone: no device write, no
            // notification, and S_OK is returned.
            if (_autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Purging ||
                _autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Wait)
            {
                lock (_cbmDevice)
                {
                    // The line's PurgeLine value from the method is written to PPURGE to cancel
                    // that line. Status becomes Cancel only if the write succeeds. The notification
                    // is sent either way.
                    rt = _cbmCommand.Set("PPURGE", (float)_autoPurge.Method.PurgeLine[line]);
                }

                if (rt == CRError.S_OK)
                {
                    _autoPurge.Status.LineStatus[line] = EnumAutoPurgeStatus.Cancel;
                }

                // Each pump line has its own canceled notification; other line values reach none
                // of these cases and send nothing.
                switch (line)
                {
                    case (int)AutoPurgeLine.LINE1:
                        NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_CANCELED_1ST_LINE, null);
                        break;
                    case (int)AutoPurgeLine.LINE2:
                        NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_CANCELED_2ND_LINE, null);
                        break;
                    case (int)AutoPurgeLine.LINE3:
                        NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_CANCELED_3RD_LINE, null);
                        break;
                    case (int)AutoPurgeLine.LINE4:
                        NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_CANCELED_4TH_LINE, null);
                        break;
                }
            }

            return rt;
        }

        /// <summary>
        /// サンプラーオートパージのキャンセルを行います。
        /// </summary>
        /// <param name="line">[in]キャンセルする項目</param>
        /// <returns>メソッドの戻り値</returns>
        private int CancelSamplerLine(int line)
        {
            int rt = CRError.S_OK;

            if (_autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Purging ||
                _autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Wait)
            {
                // A purging sampler line is stopped with IPURGE when the configured sampler ID
                // passes LCID.IsSIL30A, and with SIL.APG otherwise; a waiting line always uses
                // SIL.APG.
                if (_autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Purging)
                {
                    if (LCID.IsSIL30A(this._componentConfig.Sampler.ID))
                    {
                        lock (_cbmDevice)
                        {
                            rt = _cbmCommand.Exec("IPURGE");
                        }
                    }
                    else
                    {
                        lock (_cbmDevice)
                        {
                            rt = _cbmCommand.Exec("SIL.APG");
                        }
                    }
                }
                else
                {
                    lock (_cbmDevice)
                    {
                        rt = _cbmCommand.Exec("SIL.APG");
                    }
                }

                // On success every purging or waiting sampler step is also marked Cancel, together
                // with the line entry itself.
                if (rt == CRError.S_OK)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (_autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Purging ||
                            _autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Wait)
                        {
                            _autoPurge.Status.SamplerStatus[i] = EnumAutoPurgeStatus.Cancel;
                        }
                    }

                    _autoPurge.Status.LineStatus[line] = EnumAutoPurgeStatus.Cancel;
                }

                // Sent whenever the line was Purging or Wait, even if the device command failed.
                NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_CANCELED_SAMPLER, null);
            }

            return rt;
        }

        /// <summary>
        /// 初期化濃度タスクのキャンセルを行います。
        /// </summary>
        /// <returns>メソッドの戻り値</returns>
        private int CancelInitConc()
        {
            int rt = CRError.S_OK;

            if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.INITCONC] == EnumAutoPurgeStatus.Purging ||
                _autoPurge.Status.LineStatus[(int)AutoPurgeLine.INITCONC] == EnumAutoPurgeStatus.Wait)
            {
                lock (_cbmDevice)
                {
                    // Writing 0 to INICONC stops the initial concentration task; the status
                    // becomes Cancel only if the write succeeds.
                    rt = _cbmCommand.Set("INICONC", 0.0f); // 初期化濃度タスクを停止する。
                }

                if (rt == CRError.S_OK)
                {
                    _autoPurge.Status.LineStatus[(int)AutoPurgeLine.INITCONC] = EnumAutoPurgeStatus.Cancel;
                }

                NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_CANCELED_INITCONC, null);
            }

            return rt;
        }

        /// <summary>
        /// ウォームアップタスクのキャンセルを行います。
        /// </summary>
        private void CancelWarmUp()
        {
            // Warm-up cancel sends no device command; it only changes the status and notifies, and
            // only when warm-up is Purging or Wait.
            if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.WARMUP] == EnumAutoPurgeStatus.Purging ||
                _autoPurge.Status.LineStatus[(int)AutoPurgeLine.WARMUP] == EnumAutoPurgeStatus.Wait)
            {
                _autoPurge.Status.LineStatus[(int)AutoPurgeLine.WARMUP] = EnumAutoPurgeStatus.Cancel;

                NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_CANCELED_WARMUP, null);
            }
        }

        /// <summary>
        /// ＲＩＤのオートパージのキャンセルを行います。
        /// </summary>
        /// <param name="detIndex">[in]０：ＲＩＤＡ　１：ＲＩＤＢ</param>
        private void CancelRIDAutoPurge(int detIndex)
        {
            int[] autoPurgeFlag = { (int)AutoPurgeLine.RIDA, (int)AutoPurgeLine.RIDB };
            // Error codes are indexed like autoPurgeFlag, 0 for RIDA and 1 for RIDB.
            int[] error = { CbmError.ERRORCODE_AUTOPURGE_CANCELED_RID_A_AUTOPURGE, CbmError.ERRORCODE_AUTOPURGE_CANCELED_RID_B_AUTOPURGE };

            // Acting only on Purging or Wait keeps the notification from being sent twice when
            // both the cancel dispatch and ProcessRIDAutoPurge call this method.
            if (_autoPurge.Status.LineStatus[autoPurgeFlag[detIndex]] == EnumAutoPurgeStatus.Purging ||
                _autoPurge.Status.LineStatus[autoPurgeFlag[detIndex]] == EnumAutoPurgeStatus.Wait)
            {
                _autoPurge.Status.LineStatus[autoPurgeFlag[detIndex]] = EnumAutoPurgeStatus.Cancel;

                NotifyCbmError(error[detIndex], null);
            }
        }

        /// <summary>
        /// サンプルラインスキップのエラー表示処理を実行する。
        /// </summary>
        private void NotifySamplerLineSkip()
        {
            // With no line Purging there is nothing being skipped, so no notification is sent.
            if (_autoPurge.Status.LineStatus.Count(state => state == EnumAutoPurgeStatus.Purging) == 0)
            {
                return;
            }

            // Sampler steps are checked in the order ML, R0, R1, R2, and only the first Purging
            // one is reported.
            if (_autoPurge.Status.SamplerStatus[(int)AutoPurgeASLine.ML] == EnumAutoPurgeStatus.Purging)
            {
                NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_SKIPPED_ML, null);
            }
            else if (_autoPurge.Status.SamplerStatus[(int)AutoPurgeASLine.R0] == EnumAutoPurgeStatus.Purging)
            {
                // The R0 port in the message follows the method's rinse type: port 3 for
                // LeftPort_Any_Rinse_Port, port 1 for any other type.
                if (_autoPurge.Method.SamplerRinseType == (int)EnumRinseOption.LeftPort_Any_Rinse_Port)
                {
                    NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_SKIPPED_PORT3_R0, null);
                }
                else
                {
                    NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_SKIPPED_PORT1_R0, null);
                }
            }
            else if (_autoPurge.Status.SamplerStatus[(int)AutoPurgeASLine.R1] == EnumAutoPurgeStatus.Purging)
            {
                // For R1, and for R2 below, the reported port is port 1 when the rinsing solution
                // is Port1, and port 2 otherwise.
                if (_autoPurge.Method.SamplerRinsingPortSolution == (int)EnumRinsingPortSolution.Port1)
                {
                    NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_SKIPPED_PORT1_R1, null);
                }
                else
                {
                    NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_SKIPPED_PORT2_R1, null);
                }
            }
            else if (_autoPurge.Status.SamplerStatus[(int)AutoPurgeASLine.R2] == EnumAutoPurgeStatus.Purging)
            {
                if (_autoPurge.Method.SamplerRinsingPortSolution == (int)EnumRinsingPortSolution.Port1)
                {
                    NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_SKIPPED_PORT1_R2, null);
                }
                else
                {
                    NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_SKIPPED_PORT2_R2, null);
                }
            }
        }

        /// <summary>
        /// オートパージメソッド実行の事前処理を行います。
        /// </summary>
        private void DoPreAutoPurgePhase()
        {
            // The key lock is set for the whole run and is cleared only by DoPostAutoPurgePhase
            // under its stand-alone condition.
            this.KeyLock = true;
            // Status is reset before State is set to Run, so readers see a fresh status once the
            // run is reported as running.
            _autoPurge.InitializeStatus();
            _autoPurge.State = EnumAutoPurgeRunState.Run;
        }

        /// <summary>
        /// オートパージメソッド実行の事後処理を行います。
        /// </summary>
        /// <param name="state">[in]オートパージメソッド実行状態</param>
        private void DoPostAutoPurgePhase(EnumAutoPurgeRunState state)
        {
            // The final state is stored before the key lock is released and before any
            // notification is sent.
            _autoPurge.State = state;

            // The key lock stays on when the purge is part of a sequence or while a sequence is
            // running, so only a stand-alone run with no sequence active releases it.
            if (_autoPurge.IsStandAlone && !this.SequenceRunning)
            {
                this.KeyLock = false;
            }

            // A Cancel state sends no notification here. Only Done and Error do.
            if (state == EnumAutoPurgeRunState.Done)
            {
                // オートパージメソッドが正常に終了しました
                NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_FINISHED, null);
            }

            // An Error state reports the purge as aborted, separately from the Done notification
            // above.
            if (state == EnumAutoPurgeRunState.Error)
            {
                // オートパージメソッドが中止されました。
                NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_ABORTED_BYERROR, null);
            }
        }
    }
}
