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
            EnumAutoPurgeRunState ret;

            int hr = (int)EnumErrorCode.SUCCESS;

            Thread.Sleep(2000);

            // The tick count is masked to 0..Int32.MaxValue so that start and current times are
            // never negative. The wrap case further down depends on this. The start is taken after
            // the 2 s wait, so that wait does not count toward the purge time.
            _autoPurge.CurrentStartTime = Environment.TickCount & Int32.MaxValue;
            _autoPurge.CurrentElapsedTime = 0;

            bool isCanceled = false;

            /* オートパージ項目の番号と、オートパージを開始するレジスタ名称、
               パージ時間をセットするレジスタ名称と、その時間(分値)
            */
            int[] autoPurgeFlag = { (int)EnumPurgeLine.R1, (int)EnumPurgeLine.R2 };
            string[] REG_AUTOPURGE_FLAG = { "ARIDPRG", "BRIDPRG" };
            string[] REG_AUTOPURGE_TIME = { "ARIDPTM", "BRIDPTM" };

            int[] autopurgeTime = { method.RIDetectorA_PurgeTime, method.RIDetectorB_PurgeTime };
            // The timeout equals the purge time for the same detector.
            int[] timeout = { method.RIDetectorA_PurgeTime, method.RIDetectorB_PurgeTime }; // ＲＩＤＡ、ＲＩＤＢのオートパージタイムアウト値

            // まだポンプを駆動していない場合はポンプを駆動して、フローレートをセットする
            if (isPumpOnForRIDAutopurge == false)
            {
                lock (_cbmDevice)
                {
                    // 各レジスタにパージ用の流量をセットする
                    _cbmCommand.Set("A.FLOW", (float)method.Flow_RIDPurge); // フローA
                    _cbmCommand.Set("B.FLOW", (float)method.FlowB_RIDPurge); // フローB
                    _cbmCommand.Set("C.FLOW", (float)method.FlowC_RIDPurge); // フローC
                    _cbmCommand.Set("D.FLOW", (float)method.FlowD_RIDPurge); // フローD
                    _cbmCommand.Set("T.FLOW", (float)method.Flow_RIDPurge);  // トータルフローA
                    _cbmCommand.Set("T.FLOW2", (float)method.FlowB_RIDPurge);  // トータルフローB
                    _cbmCommand.Set("T.FLOW3", (float)method.FlowC_RIDPurge);  // トータルフローC
                    _cbmCommand.Set("T.FLOW4", (float)method.FlowD_RIDPurge);  // トータルフローD
                }

                // If the pump fails to start, the flows go back to their LPAR values. The flag is
                // still set, so a later call will not set the purge flows again.
                hr = SetPumpOn(true);

                if (hr != (int)EnumErrorCode.SUCCESS)
                {
                    lock (_cbmDevice)
                    {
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

                isPumpOnForRIDAutopurge = true;
            }

            lock (_cbmDevice)
            {
                // Only the result of the second Set is kept in hr.
                hr = _cbmCommand.Set(REG_AUTOPURGE_TIME[detIndex], (float)autopurgeTime[detIndex]);
                hr = _cbmCommand.Set(REG_AUTOPURGE_FLAG[detIndex], (float)EnumSwitch.ON);

                _autoPurge.Status.LineStatus[autoPurgeFlag[detIndex]] = EnumAutoPurgeStatus.Now;    // 実行中
            }

            if (hr == (int)EnumErrorCode.SUCCESS)
            {
                while (true)
                {
                    // This polls every 500 ms. A signal means a cancel request. A timeout means
                    // the purge keeps running and its time is checked.
                    if (_autoPurgeCancelEvent.WaitOne(500))
                    {
                        // イベント受信
                        List<int> autoPurgeCancelQueue = new List<int>();

                        // The queue is drained under its lock, and the cancels run after the lock
                        // is released. Every queued entry is removed. Entries that are neither All
                        // nor this RID line are not acted on here.
                        lock(_autoPurgeCancelQueue)
                        {
                            while (_autoPurgeCancelQueue.Count > 0)
                            {
                                autoPurgeCancelQueue.Add(_autoPurgeCancelQueue.Dequeue());
                            }
                        }

                        foreach (int cancelLine in autoPurgeCancelQueue)
                        {
                            if (cancelLine == (int)EnumPurgeLine.All ||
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

                        int elapsedTime;
                        if (currentTime >= _autoPurge.CurrentStartTime)
                        {
                            elapsedTime = currentTime - _autoPurge.CurrentStartTime;
                        }
                        else
                        {
                            // The masked tick count has wrapped past Int32.MaxValue back to 0. For
                            // example, with a start of Int32.MaxValue - 1000 and a current time of
                            // 500, the elapsed time is 1500 ms.
                            elapsedTime = Int32.MaxValue - _autoPurge.CurrentStartTime + currentTime;
                        }

                        // The purge time is in minutes and is converted to ms here. For example,
                        // 10 min gives 600000 ms. The product fits in an int only for times up to
                        // 35791 minutes.
                        if (elapsedTime >= (timeout[detIndex] * 60 * 1000))
                        {
                            break;
                        }
                        else
                        {
                            _autoPurge.CurrentElapsedTime = elapsedTime;

                            bool isError = false;

                            UpdateAutoPurgeStatus(ref isError);

                            if (isError == true)
                            {
                                // This returns before the cleanup below. The line status, the
                                // purge flag register, the pump and the flow registers are left as
                                // they are.
                                return EnumAutoPurgeRunState.Error;
                            }
                        }
                    }
                }
            }

            // キャンセルされた場合は、状態を中止に設定して、オートパージを停止する。
            if (isCanceled == true)
            {
                // CancelRIDAutoPurge acts only while the line is Now or Wait. If the cancel
                // handler has already set it to Stop, no second notification is sent. The next
                // line sets Stop in any case.
                CancelRIDAutoPurge(detIndex);
                _autoPurge.Status.LineStatus[autoPurgeFlag[detIndex]] = EnumAutoPurgeStatus.Stop; // 中止

                // オートパージをOFFにして終了
                _cbmCommand.Set(REG_AUTOPURGE_FLAG[detIndex], (float)EnumSwitch.OFF);
                SetPumpOn(false);
                ret = EnumAutoPurgeRunState.Cancel;
            }
            else
            {
                // キャンセルされなかった場合は、終了処理

                // パージを開始した項目が実行中のままなら、状態を終了に設定する。
                if (_autoPurge.Status.LineStatus[autoPurgeFlag[detIndex]] == EnumAutoPurgeStatus.Now)
                {
                    _autoPurge.Status.LineStatus[autoPurgeFlag[detIndex]] = EnumAutoPurgeStatus.Completed; // 終了
                }

                ret = EnumAutoPurgeRunState.Normal;
            }

            // ＲＩＤＢのオートパージが待機中でなければ、ポンプを停止してLPARの値にレジスタを戻す。
            lock (_cbmDevice)
            {
                // This tests the RIDB line whatever detIndex is. If RIDB is still waiting, the
                // pump stays on and the purge flows are kept, so the RIDB run can reuse them
                // through isPumpOnForRIDAutopurge. Otherwise the pump stops and the flows go back
                // to their LPAR values.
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

            // hr holds the result of switching the purge flag on. A failure there skips the wait
            // loop and turns any result into Error.
            if (hr != (int)EnumErrorCode.SUCCESS)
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
            int rt = (int)EnumErrorCode.SUCCESS;

            // Every cancel except R1, R2 and unknown values also cancels warm-up. Unknown values
            // do nothing and return SUCCESS.
            switch (line)
            {
                case (int)EnumPurgeLine.All:
                    rt = CancelAllLine();
                    CancelWarmUp();
                    break;
                case (int)EnumPurgeLine.SamplerLineSkip:
                    lock (_cbmDevice)
                    {
                        // The notification reads the sampler status before SILSKIP is sent. Both
                        // happen under the device lock.
                        this.NotifySamplerLineSkip();
                        rt = _cbmCommand.Exec("SILSKIP");
                    }
                    CancelWarmUp();
                    break;
                case (int)EnumPurgeLine.LineA_Pump:
                case (int)EnumPurgeLine.LineB_Pump:
                case (int)EnumPurgeLine.LineC_Pump:
                case (int)EnumPurgeLine.LineD_Pump:
                    rt = CancelPumpLine(line);
                    CancelWarmUp();
                    break;
                case (int)EnumPurgeLine.LineE_Sampler:
                    rt = CancelSamplerLine(line);
                    CancelWarmUp();
                    break;
                case (int)EnumPurgeLine.InitConc:
                    rt = CancelInitConc();
                    CancelWarmUp();
                    break;
                case (int)EnumPurgeLine.WarmUp:
                    CancelWarmUp();
                    break;
                case (int)EnumPurgeLine.R1:
                    CancelRIDAutoPurge((int)EnumDeviceId.PumpA);
                    break;
                case (int)EnumPurgeLine.R2:
                    CancelRIDAutoPurge((int)EnumDeviceId.PumpB);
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
            int rt = (int)EnumErrorCode.SUCCESS;

            lock (_cbmDevice)
            {
                // 全オートパージを中止
                rt = _cbmCommand.Set("PPURGE", (float)EnumSwitch.OFF);
            }

            if (rt == (int)EnumErrorCode.SUCCESS)
            {
                // オートパージの進行状況を中止に修正する
                for (int i = 0; i < 9; i++)
                {
                    if (_autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Now ||
                        _autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Wait)
                    {
                        _autoPurge.Status.LineStatus[i] = EnumAutoPurgeStatus.Stop;
                    }
                }

                for (int i = 0; i < 4; i++)
                {
                    if (_autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Now ||
                        _autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Wait)
                    {
                        _autoPurge.Status.SamplerStatus[i] = EnumAutoPurgeStatus.Stop;
                    }
                }
            }

            NotifyCbmError((int)EnumErrorCode.CANCEL, null);

            return rt;
        }

        /// <summary>
        /// ポンプオートパージのキャンセルを行います。
        /// </summary>
        /// <param name="line">[in]キャンセルする項目</param>
        /// <returns>メソッドの戻り値</returns>
        private int CancelPumpLine(int line)
        {
            int rt = (int)EnumErrorCode.SUCCESS;

            if (_autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Now ||
                _autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Wait)
            {
                lock (_cbmDevice)
                {
                    // The line's PurgeLine value from the method is written to PPURGE to cancel
                    // that line. Status becomes Stop only if the write succeeds. The notification
                    // is sent either way.
                    rt = _cbmCommand.Set("PPURGE", (float)_autoPurge.Method.PurgeLine[line]);
                }

                if (rt == (int)EnumErrorCode.SUCCESS)
                {
                    _autoPurge.Status.LineStatus[line] = EnumAutoPurgeStatus.Stop;
                }

                switch (line)
                {
                    case (int)EnumPurgeLine.LineA_Pump:
                        NotifyCbmError((int)EnumErrorCode.PURGECHK_LNA_EXECCANCEL, null);
                        break;
                    case (int)EnumPurgeLine.LineB_Pump:
                        NotifyCbmError((int)EnumErrorCode.PURGECHK_LNB_EXECCANCEL, null);
                        break;
                    case (int)EnumPurgeLine.LineC_Pump:
                        NotifyCbmError((int)EnumErrorCode.PURGECHK_LNC_EXECCANCEL, null);
                        break;
                    case (int)EnumPurgeLine.LineD_Pump:
                        NotifyCbmError((int)EnumErrorCode.PURGECHK_LND_EXECCANCEL, null);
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
            int rt = (int)EnumErrorCode.SUCCESS;

            if (_autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Now ||
                _autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Wait)
            {
                // A running purge on an SIL-30A is stopped with IPURGE. Every other running or
                // waiting case uses SIL.APG.
                if (_autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Now)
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

                if (rt == (int)EnumErrorCode.SUCCESS)
                {
                    // A successful sampler cancel stops every running or waiting sampler entry,
                    // not just one.
                    for (int i = 0; i < 4; i++)
                    {
                        if (_autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Now ||
                            _autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Wait)
                        {
                            _autoPurge.Status.SamplerStatus[i] = EnumAutoPurgeStatus.Stop;
                        }
                    }

                    _autoPurge.Status.LineStatus[line] = EnumAutoPurgeStatus.Stop;
                }

                NotifyCbmError((int)EnumErrorCode.PURGECHK_SLN_EXECCANCEL, null);
            }

            return rt;
        }

        /// <summary>
        /// 初期化濃度タスクのキャンセルを行います。
        /// </summary>
        /// <returns>メソッドの戻り値</returns>
        private int CancelInitConc()
        {
            int rt = (int)EnumErrorCode.SUCCESS;

            if (_autoPurge.Status.LineStatus[(int)EnumTask.InitialConcentrate] == EnumAutoPurgeStatus.Now ||
                _autoPurge.Status.LineStatus[(int)EnumTask.InitialConcentrate] == EnumAutoPurgeStatus.Wait)
            {
                lock (_cbmDevice)
                {
                    // Writing 0 stops the initial-concentration task.
                    rt = _cbmCommand.Set("INICONC", 0.0f); // 初期化濃度タスクを停止する。
                }

                if (rt == (int)EnumErrorCode.SUCCESS)
                {
                    _autoPurge.Status.LineStatus[(int)EnumTask.InitialConcentrate] = EnumAutoPurgeStatus.Stop;
                }

                NotifyCbmError((int)EnumErrorCode.INICONC_EXECCANCEL, null);
            }

            return rt;
        }

        /// <summary>
        /// ウォームアップタスクのキャンセルを行います。
        /// </summary>
        private void CancelWarmUp()
        {
            if (_autoPurge.Status.LineStatus[(int)EnumTask.WarmUp] == EnumAutoPurgeStatus.Now ||
                _autoPurge.Status.LineStatus[(int)EnumTask.WarmUp] == EnumAutoPurgeStatus.Wait)
            {
                // Warm-up is cancelled in status only. No command is sent to the device.
                _autoPurge.Status.LineStatus[(int)EnumTask.WarmUp] = EnumAutoPurgeStatus.Stop;

                NotifyCbmError((int)EnumErrorCode.WARMUPCHK_EXECCANCEL, null);
            }
        }

        /// <summary>
        /// ＲＩＤのオートパージのキャンセルを行います。
        /// </summary>
        /// <param name="detIndex">[in]０：ＲＩＤＡ　１：ＲＩＤＢ</param>
        private void CancelRIDAutoPurge(int detIndex)
        {
            int[] autoPurgeFlag = { (int)EnumPurgeLine.R1, (int)EnumPurgeLine.R2 };
            int[] error = { (int)EnumErrorCode.RIDPURGECHK_EXECCANCEL, (int)EnumErrorCode.RIDPURGECHK_EXECCANCEL_B };

            if (_autoPurge.Status.LineStatus[autoPurgeFlag[detIndex]] == EnumAutoPurgeStatus.Now ||
                _autoPurge.Status.LineStatus[autoPurgeFlag[detIndex]] == EnumAutoPurgeStatus.Wait)
            {
                _autoPurge.Status.LineStatus[autoPurgeFlag[detIndex]] = EnumAutoPurgeStatus.Stop;

                NotifyCbmError(error[detIndex], null);
            }
        }

        /// <summary>
        /// サンプルラインスキップのエラー表示処理を実行する。
        /// </summary>
        private void NotifySamplerLineSkip()
        {
            // Nothing is reported unless some line is running.
            if (_autoPurge.Status.LineStatus.Count(state => state == EnumAutoPurgeStatus.Now) == 0)
            {
                return;
            }

            // Only the first running sampler line is reported, checked in the order Line1, Extra,
            // Line2, Line3.
            if (_autoPurge.Status.SamplerStatus[(int)EnumSamplerLine.Line1] == EnumAutoPurgeStatus.Now)
            {
                NotifyCbmError((int)EnumErrorCode.SLINE_SKIP, null);
            }
            else if (_autoPurge.Status.SamplerStatus[(int)EnumSamplerLine.Extra] == EnumAutoPurgeStatus.Now)
            {
                // The message depends on the rinse settings of the method.
                if (_autoPurge.Method.SamplerRinseType == (int)EnumRinseOption.LeftPort_Any_Rinse_Port)
                {
                    NotifyCbmError((int)EnumErrorCode.SLINE_SKIP_EXRINS, null);
                }
                else
                {
                    NotifyCbmError((int)EnumErrorCode.SLINE_SKIP_SRINS, null);
                }
            }
            else if (_autoPurge.Status.SamplerStatus[(int)EnumSamplerLine.Line2] == EnumAutoPurgeStatus.Now)
            {
                if (_autoPurge.Method.SamplerRinsingPortSolution == (int)EnumRinsingPortSolution.Port1)
                {
                    NotifyCbmError((int)EnumErrorCode.SLINE_SKIP_RINS1_PORT1, null);
                }
                else
                {
                    NotifyCbmError((int)EnumErrorCode.SLINE_SKIP_RINS1, null);
                }
            }
            else if (_autoPurge.Status.SamplerStatus[(int)EnumSamplerLine.Line3] == EnumAutoPurgeStatus.Now)
            {
                if (_autoPurge.Method.SamplerRinsingPortSolution == (int)EnumRinsingPortSolution.Port1)
                {
                    NotifyCbmError((int)EnumErrorCode.SLINE_SKIP_RINS2_PORT1, null);
                }
                else
                {
                    NotifyCbmError((int)EnumErrorCode.SLINE_SKIP_RINS2, null);
                }
            }
        }

        /// <summary>
        /// オートパージメソッド実行の事前処理を行います。
        /// </summary>
        private void DoPreAutoPurgePhase()
        {
            this.KeyLock = true;
            // Status is reset before State is set to Now, so readers see a fresh status once the
            // run is reported as running.
            _autoPurge.InitializeStatus();
            _autoPurge.State = EnumAutoPurgeRunState.Now;
        }

        /// <summary>
        /// オートパージメソッド実行の事後処理を行います。
        /// </summary>
        /// <param name="state">[in]オートパージメソッド実行状態</param>
        private void DoPostAutoPurgePhase(EnumAutoPurgeRunState state)
        {
            _autoPurge.State = state;

            // The key lock is released only for a stand-alone run with no sequence running.
            // Otherwise the sequence keeps it.
            if (_autoPurge.IsStandAlone && !this.SequenceRunning)
            {
                this.KeyLock = false;
            }

            // A Cancel state sends no notification here. Only Normal and Error do.
            if (state == EnumAutoPurgeRunState.Normal)
            {
                // オートパージメソッドが正常に終了しました
                NotifyCbmError((int)EnumErrorCode.RUN_COMPLEAT, null);
            }

            if (state == EnumAutoPurgeRunState.Error)
            {
                // オートパージメソッドが中止されました。
                NotifyCbmError((int)EnumErrorCode.RUN_CANCEL, null);
            }
        }
    }
}
