/*
 * Runs an instrument's automatic purge sequence on a background thread, driven by two wait handles
 * and a cancel queue shared with other threads. A start signal runs setup, start and monitoring in
 * a fixed order. SetupAutoPurge sends per-line purge times and marks each line it will run as Wait
 * in the shared status. StartAutoPurge then starts those lines. ProcessAutoPurge polls progress,
 * runs the timed warm-up and RID detector purges itself, and restores pump, flow and oven
 * settings. Cancel requests are queued line numbers that DoCancelAutoPurge dispatches to per-line
 * cancel methods, which send device commands under the _cbmDevice lock and mark the status Cancel.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.CbmNet
{
    public partial class CbmConnection_LC2030 : ICbmConnection_LC2030
    {
        #region 自動パージモジュールで使用するメソッド
        /// <summary>自動パージスレッド処理proc</summary>
        private void AutoPurgeThreadProc()
        {
            // The order matters: when both handles are signalled, WaitAny returns the lowest
            // index, so a pending cancel (index 0) is handled before a start (index 1).
            WaitHandle[] handles = new WaitHandle[] { this._autoPurgeCancelEvent, this._autoPurgeStartEvent };
            while (true)
            {
                int waitResult = 0;
                try
                {
                    // Blocks with no timeout; the thread only wakes on a cancel or a start
                    // request.
                    waitResult = WaitHandle.WaitAny(handles);
                }
                catch (System.Exception)
                {
                    // Any exception from the wait ends the loop, and with it the thread, so no
                    // later start request is served.
                    break;
                }
                if (waitResult == 1)
                {
                    // A start request that arrives while the state is already Run is ignored
                    // without any notification.
                    if (this._autoPurge.State != EnumAutoPurgeRunState.Run)
                    {
                        // 実行中でない場合
                        this.NotifyCbmError((int)CbmError.ERRORCODE_AUTOPURGE_STARTED, null);

                        this.DoPreAutoPurgePhase();

                        int result = 0;
                        // 設定
                        result = this.SetupAutoPurge();

                        // If setup fails, no start command is sent. The run ends in Error straight
                        // away, and the thread goes back to waiting.
                        if (result != 0)
                        {
                            // 設定失敗の場合
                            this.DoPostAutoPurgePhase(EnumAutoPurgeRunState.Error);
                            continue;
                        }

                        // 送液再開まで2秒待つ
                        Thread.Sleep(2000);
                        // Setup must come before start. StartAutoPurge only acts on lines that
                        // SetupAutoPurge marked Wait.
                        result = this.StartAutoPurge();
                        if (result != 0)
                        {
                            this.DoPostAutoPurgePhase(EnumAutoPurgeRunState.Error);
                        }
                        else
                        {
                            // ProcessAutoPurge blocks until every part finishes or is cancelled.
                            // Its Done, Cancel or Error result decides the post-phase state.
                            EnumAutoPurgeRunState state = this.ProcessAutoPurge();
                            this.DoPostAutoPurgePhase(state);
                        }
                    }
                }
                else if (waitResult == 0)
                {
                    // Cancel requests that arrive while no purge is running are drained and
                    // dropped, so they cannot cancel a later run.
                    lock (this._autoPurgeCancelQueue)
                    {
                        while (this._autoPurgeCancelQueue.Count > 0)
                        {
                            this._autoPurgeCancelQueue.Dequeue();
                        }
                    }
                }
            }
        }
        /// <summary>自動パージのセットアップ処理</summary>
        private int SetupAutoPurge()
        {
            // Stays S_OK when no command is sent, for example when all four pump lines are 0 and
            // every option is off.
            int ret = (int)CRError.S_OK;
            AutoPurgeMethodData method = this._autoPurge.Method;
            if (method == null) return -1;
            // Status slots are fixed: 0–3 pump lines, 4 sampler, 5 initial concentration, 6
            // warm-up wait, 7 RID A, 8 RID B.
            for (int i = 0; i < 4; i++)
            {
                if (method.PurgeLine[i] != 0)
                {
                    string cmd = string.Empty;
                    // Each line value may be either the plain number 1–4 or a PurgeNo value.
                    // Because C# forbids duplicate case labels, the two sets are distinct values
                    // that pick the same command for lines A–D.
                    switch (method.PurgeLine[i])
                    {
                        case 1:
                        case (int)PurgeNo.PURGE_A:
                            cmd = "DPURG.A";
                            break;
                        case 2:
                        case (int)PurgeNo.PURGE_B:
                            cmd = "DPURG.B";
                            break;
                        case 3:
                        case (int)PurgeNo.PURGE_C:
                            cmd = "DPURG.C";
                            break;
                        case 4:
                        case (int)PurgeNo.PURGE_D:
                            cmd = "DPURG.D";
                            break;
                        case (int)PurgeNo.PURGE_A2:
                            cmd = "DPURGA2";
                            break;
                        case (int)PurgeNo.PURGE_B2:
                            cmd = "DPURGB2";
                            break;
                        case (int)PurgeNo.PURGE_C2:
                            cmd = "DPURGC2";
                            break;
                        case (int)PurgeNo.PURGE_D2:
                            cmd = "DPURGD2";
                            break;
                        default:
                            // An unknown line value aborts setup with -1. Commands already sent
                            // for earlier lines stay set on the device.
                            return -1;
                    }
                    // Every device command in this file is issued under the _cbmDevice lock, so
                    // commands from this thread do not interleave with other users of the
                    // connection.
                    lock (this._cbmDevice)
                    {
                        ret = this._cbmCommand.Set(cmd, method.PurgeTime[i]);
                    }
                    if (ret != 0)
                    {
                        return ret;
                    }
                    // Wait marks the line for StartAutoPurge and for the cancel methods. Progress
                    // restarts from 0.
                    this._autoPurge.Status.LineStatus[i] = EnumAutoPurgeStatus.Wait;
                    this._autoPurge.Status.LineProgress[i] = 0;
                }
                else
                {
                    // An unused line gets FLOWPROGRAM_START_INDEX as its progress only when its
                    // status is still None. A line left in another status keeps its progress.
                    if (this._autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.None)
                    {
                        this._autoPurge.Status.LineProgress[i] = FLOWPROGRAM_START_INDEX;
                    }
                }
            }
            if (method.PurgeSampler == true)
            {
                // Sampler purge times are sent only when RNSTYPE is 2. PRGTR0 takes
                // SamplerPurgeTime[3], while PRGTR1 and PRGTR2 take elements 1 and 2. Slot 4 is
                // marked Wait whatever RNSTYPE is.
                if (this._ltbl.Par2.RNSTYPE == 2)
                {
                    lock (this._cbmDevice)
                    {
                        ret = this._cbmCommand.Set("PRGTR0", (float)method.SamplerPurgeTime[3]);
                    }
                    if (ret != 0)
                    { 
                        return ret; 
                    }
                    lock (this._cbmDevice)
                    {
                        ret = this._cbmCommand.Set("PRGTR1", (float)method.SamplerPurgeTime[1]);
                    }
                    if (ret != 0) 
                    { 
                        return ret; 
                    }
                    lock (this._cbmDevice)
                    {
                        ret = this._cbmCommand.Set("PRGTR2", (float)method.SamplerPurgeTime[2]);
                    }
                    if (ret != 0) 
                    { 
                        return ret; 
                    }
                    this._autoPurge.Status.SamplerStatus[0] = EnumAutoPurgeStatus.Wait;
                    this._autoPurge.Status.SamplerStatus[1] = EnumAutoPurgeStatus.Wait;
                    this._autoPurge.Status.SamplerStatus[2] = EnumAutoPurgeStatus.Wait;
                    // The fourth sampler status is queued only when RNSDSOL is 0. Otherwise it is
                    // left as it was.
                    if (this._ltbl.Par2.RNSDSOL == 0)
                    {
                        this._autoPurge.Status.SamplerStatus[3] = EnumAutoPurgeStatus.Wait;
                    }
                }
                this._autoPurge.Status.LineStatus[4] = EnumAutoPurgeStatus.Wait;
                this._autoPurge.Status.LineProgress[4] = 0;
            }
            if (method.InitConc == true)
            {
                lock (this._cbmDevice)
                {
                    ret = this._cbmCommand.Set("DPURG.I", method.InitConcTime);
                }
                if (ret != 0) { return ret; }
                this._autoPurge.Status.LineStatus[5] = EnumAutoPurgeStatus.Wait;
                this._autoPurge.Status.LineProgress[5] = 0;
            }
            // WaitTime is in minutes. A value of 0 or less skips the warm-up wait, so
            // ProcessAutoPurge never runs it.
            if (method.WaitTime > 0)
            {
                this._autoPurge.Status.LineStatus[6] = EnumAutoPurgeStatus.Wait;
                this._autoPurge.Status.LineProgress[6] = 0;
            }
            else
            {
                this._autoPurge.Status.LineProgress[6] = FLOWPROGRAM_START_INDEX;
            }
            if (method.RIDetectorA_ExecutePurge == true)
            {
                // RID purges get no start command here. ProcessRIDAutoPurge sends it later, after
                // the device-side lines have finished.
                this.SetRIDAutoPurgeTime(0, method.RIDetectorA_PurgeTime);
                this._autoPurge.Status.LineStatus[7] = EnumAutoPurgeStatus.Wait;
                this._autoPurge.Status.LineProgress[7] = 0;
            }
            if (method.RIDetectorB_ExecutePurge == true)
            {
                this.SetRIDAutoPurgeTime(1, method.RIDetectorB_PurgeTime);
                this._autoPurge.Status.LineStatus[8] = EnumAutoPurgeStatus.Wait;
                this._autoPurge.Status.LineProgress[8] = 0;
            }
            // Returns the result of the last command sent, which is 0 when every command
            // succeeded.
            return ret;
        }
        /// <summary>自動パージ開始処理</summary>
        private int StartAutoPurge()
        {
            int ret = (int)CRError.S_OK;
            AutoPurgeMethodData method = this._autoPurge.Method;
            if (method == null) 
            { 
                return -1; 
            }
            // Only lines that setup marked Wait are started. A failure stops at once, so later
            // lines, the sampler and the initial-concentration purge are not started.
            for (int i = 0; i < 4; i++)
            {
                if (this._autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Wait)
                {
                    lock (this._cbmDevice)
                    {
                        // PPURGE carries the line's PurgeLine value. CancelPumpLine sends the same
                        // command and value to cancel the line.
                        ret = this._cbmCommand.Set("PPURGE", method.PurgeLine[i]);
                    }
                    if (ret != 0) 
                    { 
                        return ret; 
                    }
                }
            }
            if (this._autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Wait)
            {
                lock (this._cbmDevice)
                {
                    // SIL.APG starts the sampler purge. CancelSamplerLine sends it again to cancel
                    // a sampler line that is still waiting.
                    ret = this._cbmCommand.Exec("SIL.APG");
                }
                if (ret != 0) 
                { 
                    return ret; 
                }
            }
            if (this._autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Wait)
            {
                lock (this._cbmDevice)
                {
                    // INICONC 1 starts the initial-concentration purge, and CancelInitConc sends 0
                    // to stop it.
                    ret = this._cbmCommand.Set("INICONC", 1);
                }
                if (ret != 0) 
                { 
                    return ret; 
                }
            }
            return ret;
        }
        /// <summary>自動パージ処理</summary>
        private EnumAutoPurgeRunState ProcessAutoPurge()
        {
            AutoPurgeMethodData method = this._autoPurge.Method;
            bool canceled = false;
            // Shared by both ProcessRIDAutoPurge calls, so the second detector reuses the flow and
            // pump setup made by the first.
            bool isPumpOnForRIDAutopurge = false; // true : RIDA, RIDBのオートパージの間にポンプオンにしたかどうか
            bool isError = false;
            while (true)
            {
                // Polls about every 500 ms while UpdateAutoPurgeStatus returns true. A false
                // return ends polling, as Error when isError was set, otherwise by moving on to
                // the warm-up and RID phases.
                if (this.UpdateAutoPurgeStatus(ref isError) == false) // オートパージの状態をCBMから取得して内部状態を更新
                {
                    if (isError == true) // ステータスの取得に失敗し、かつエラーだった場合
                    {
                        return EnumAutoPurgeRunState.Error;
                    }
                    else
                    {
                        break;
                    }
                }

                try
                {
                    // The 500 ms timeout sets the polling rate. A signal only means the queue may
                    // hold requests.
                    if (this._autoPurgeCancelEvent.WaitOne(500, false)) // ラインのキャンセル指示を待つ（最大500ms）
                    {
                        // キューの中身を取出し
                        List<int> queueItems = new List<int>();
                        // The queue is copied under its lock and handled outside it. Threads that
                        // enqueue are then not blocked while cancel commands talk to the device.
                        lock (this._autoPurgeCancelQueue)
                        {
                            while (this._autoPurgeCancelQueue.Count > 0)
                            {
                                queueItems.Add(this._autoPurgeCancelQueue.Dequeue());
                            }
                        }
                        foreach (int item in queueItems)
                        {
                            this.DoCancelAutoPurge(item);
                        }
                    }
                }
                catch
                {
                    // Any exception while waiting or cancelling ends the whole run as Error.
                    return EnumAutoPurgeRunState.Error;
                }
            }
            // 立ち上げ待ち開始
            if (this._autoPurge.Status.LineStatus[6] == EnumAutoPurgeStatus.Wait)
            {
                // The warm-up wait runs only when setup marked slot 6 and no cancel during polling
                // changed it. Every line cancel also calls CancelWarmUp, which sets the slot to
                // Cancel.
                int ret = 0;
                // 2秒待ち
                Thread.Sleep(2000);
                // Masking with int.MaxValue keeps the tick value non-negative. The elapsed-time
                // arithmetic below depends on that.
                this._autoPurge.CurrentStartTime = System.Environment.TickCount & int.MaxValue;
                this._autoPurge.CurrentElapsedTime = 0;
                this._autoPurge.Status.LineStatus[6] = EnumAutoPurgeStatus.Purging;
                // ポンプオフ状態で立ち上げ待ちに入った場合は、立ち上げ待ち後にポンプオフに戻す
                bool prePumpOn = this.PumpOn;
                // Warm-up runs at the method's flows. The A flow is also written to T.FLOW, and B,
                // C and D to T.FLOW2, T.FLOW3 and T.FLOW4.
                lock (this._cbmDevice)
                {
                    this._cbmCommand.Set("A.FLOW", (float)method.Flow);
                    this._cbmCommand.Set("B.FLOW", (float)method.FlowB);
                    this._cbmCommand.Set("C.FLOW", (float)method.FlowC);
                    this._cbmCommand.Set("D.FLOW", (float)method.FlowD);
                    this._cbmCommand.Set("T.FLOW", (float)method.Flow);
                    this._cbmCommand.Set("T.FLOW2", (float)method.FlowB);
                    this._cbmCommand.Set("T.FLOW3", (float)method.FlowC);
                    this._cbmCommand.Set("T.FLOW4", (float)method.FlowD);
                }
                ret = this.SetPumpOn(true);
                if (ret == 0)
                {
                    while (true)
                    {
                        if (this._autoPurgeCancelEvent.WaitOne(500, false)) // ラインのキャンセル指示を待つ（最大500ms）
                        {
                            // キューの中身を取出し
                            List<int> queueItems = new List<int>();
                            lock (this._autoPurgeCancelQueue)
                            {
                                while (this._autoPurgeCancelQueue.Count > 0)
                                {
                                    queueItems.Add(this._autoPurgeCancelQueue.Dequeue());
                                }
                            }
                            foreach (int item in queueItems)
                            {
                                // Only a whole-run cancel or a warm-up cancel ends the wait. Other
                                // line numbers in the same batch have already been dequeued, so
                                // they are dropped without action.
                                if (item == (int)AutoPurgeLine.ALL_LINE || item == (int)AutoPurgeLine.WARMUP)
                                {
                                    canceled = true;
                                    this.DoCancelAutoPurge(item);
                                }
                            }
                            if (canceled == true)
                            {
                                break;
                            }
                            continue;
                        }

                        int tickCountNow = System.Environment.TickCount & int.MaxValue;
                        // Handles the tick wrap. For example, start 2147483000 and now 500 give
                        // 2147483647 − 2147483000 + 500 = 1147 ms.
                        int elapsedTime = tickCountNow >= this._autoPurge.CurrentStartTime ? tickCountNow - this._autoPurge.CurrentStartTime : int.MaxValue - this._autoPurge.CurrentStartTime + tickCountNow;
                        // WaitTime is in minutes. For example, 5 gives 5 × 60 × 1000 = 300000 ms.
                        if (elapsedTime >= method.WaitTime * 60 * 1000) // 待機完了
                        {
                            break;
                        }
                        this._autoPurge.CurrentElapsedTime = elapsedTime;
                        // 立ち上げ待ちの間に異常が発生していないか判定する
                        this.UpdateAutoPurgeStatus(ref isError);
                        // UpdateAutoPurgeStatus is called here only to detect a device error
                        // during the wait. Its return value is ignored.
                        if (isError == true)
                        {
                            return EnumAutoPurgeRunState.Error;
                        }
                    }
                }
                // The pump is switched back off only when it was off before the warm-up and the
                // method does not ask for pump-on after the purge.
                if (prePumpOn == false && this._autoPurge.Method.PumpOnAfterPurge == false)
                {
                    this.SetPumpOn(false);
                }
                // 適用フローに戻す
                lock (this._cbmDevice)
                {
                    // The flows return to the values held in _lpar, in the same A–D then T.FLOW
                    // order used when setting them.
                    this._cbmCommand.Set("A.FLOW", this._lpar.GetValue(0));
                    this._cbmCommand.Set("B.FLOW", this._lpar.GetValue(1));
                    this._cbmCommand.Set("C.FLOW", this._lpar.GetValue(2));
                    this._cbmCommand.Set("D.FLOW", this._lpar.GetValue(3));
                    this._cbmCommand.Set("T.FLOW", this._lpar.GetValue(4));
                    this._cbmCommand.Set("T.FLOW2", this._lpar.GetValue(132));
                    this._cbmCommand.Set("T.FLOW3", this._lpar.GetValue(196));
                    this._cbmCommand.Set("T.FLOW4", this._lpar.GetValue(197));
                }
                if (canceled == false)
                {
                    this._autoPurge.Status.LineStatus[6] = EnumAutoPurgeStatus.Done;
                }
                else
                {
                    this._autoPurge.Status.LineStatus[6] = EnumAutoPurgeStatus.Cancel;
                }
                // A failed pump-on skips the waiting loop and is reported as Error once the flows
                // have been restored.
                if (ret != 0)
                {
                    return EnumAutoPurgeRunState.Error;
                }
            }
            // RIDパージ
            if (this._autoPurge.Status.LineStatus[7] == EnumAutoPurgeStatus.Wait)
            {
                // RID A runs before RID B. Only an Error result stops the run, so a cancelled RID
                // A still lets RID B run if its slot is still Wait.
                EnumAutoPurgeRunState ret = this.ProcessRIDAutoPurge(method, 0, ref isPumpOnForRIDAutopurge);
                if (ret == EnumAutoPurgeRunState.Error)
                {
                    return ret;
                }
            }
            if (this._autoPurge.Status.LineStatus[8] == EnumAutoPurgeStatus.Wait)
            {
                EnumAutoPurgeRunState ret = this.ProcessRIDAutoPurge(method, 1, ref isPumpOnForRIDAutopurge);
                if (ret == EnumAutoPurgeRunState.Error)
                {
                    return ret;
                }
            }

            // 最後にステータスを更新する
            this.UpdateAutoPurgeStatus(ref isError);
            // This final status read decides between Error and the Done or Cancel result below.
            if (isError == true)
            {
                return EnumAutoPurgeRunState.Error;
            }

            // ステータス確認。
            bool isPurged = false;
            // The run counts as purged when at least one of the nine slots ended Done.
            for (int i = 0; i < 9; i++)
            {
                if (this._autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Done)
                {
                    isPurged = true;
                    break;
                }
            }
            // ポンプオフ待ちが終わるのを待ってからポンプオンにする
            if (this._autoPurge.Method.PumpOnAfterPurge == true)
            {
                // Loops until the device reports an error, the connection drops, or the low four
                // bits of STATUS2 are all 0. In the last case it waits 2 s and turns the pump on
                // again.
                while (true)
                {
                    if (this.IsError == true)
                    {
                        break;
                    }
                    if (this.Connected == true)
                    {
                        // The loop re-reads STATUS2 with no delay while any of the low four bits
                        // is set.
                        if ((this._lmon.STATUS2 & 0x0Fu) != 0)
                        {
                            continue;
                        }
                        else
                        {
                            // 念のためポンプオンコマンドを送信する
                            Thread.Sleep(2000);
                            this.SetPumpOn(true);
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // パージ実施完了後動作順序の判定で、ポンプオン・オーブンオン=オンの場合はここでコマンドを送信する
            if (this._autoPurge.Method.OvenOnAfterPurge == true)
            {
                // Oven-on is sent whenever the method asks for it, even after a cancelled run.
                this.SetOvenOn(true);
            }
            // Done when any slot finished. Otherwise Cancel, including a run where every queued
            // line was cancelled.
            if (isPurged == true)
            {
                return EnumAutoPurgeRunState.Done;
            }
            else
            {
                return EnumAutoPurgeRunState.Cancel;
            }
        }
        /// <summary>RIDオートパージ処理</summary>
        private EnumAutoPurgeRunState ProcessRIDAutoPurge(AutoPurgeMethodData method, int detIndex, ref bool isPumpOnForRIDAutopurge)
        {
            EnumAutoPurgeRunState ret;
            int result = 0;
            // 2秒待ち
            Thread.Sleep(2000);
            // The timer starts after the 2 s pause, and CurrentElapsedTime is reset for progress
            // display.
            this._autoPurge.CurrentStartTime = System.Environment.TickCount & int.MaxValue;
            this._autoPurge.CurrentElapsedTime = 0;
            bool canceled = false;
            // These arrays are indexed by detIndex, 0 for detector A and 1 for B, so both
            // detectors share one code path.
            int[] detLineIndex = { (int)AutoPurgeLine.RIDA, (int)AutoPurgeLine.RIDB };
            string[] ridAutopurgeCommand = { "ARIDPRG", "BRIDPRG" };
            // Purge times are in minutes, the same as WaitTime in the warm-up.
            int[] normalCalTime = { method.RIDetectorA_PurgeTime, method.RIDetectorB_PurgeTime };
            // Flows and pump are set up only on the first RID call of a run. The flag is set even
            // when pump-on fails, so a second call does not repeat the setup.
            if (isPumpOnForRIDAutopurge == false)
            {
                lock (this._cbmDevice)
                {
                    this._cbmCommand.Set("A.FLOW", (float)method.Flow_RIDPurge);
                    this._cbmCommand.Set("B.FLOW", (float)method.FlowB_RIDPurge);
                    this._cbmCommand.Set("C.FLOW", (float)method.FlowC_RIDPurge);
                    this._cbmCommand.Set("D.FLOW", (float)method.FlowD_RIDPurge);
                    this._cbmCommand.Set("T.FLOW", (float)method.Flow_RIDPurge);
                    this._cbmCommand.Set("T.FLOW2", (float)method.FlowB_RIDPurge);
                    this._cbmCommand.Set("T.FLOW3", (float)method.FlowC_RIDPurge);
                    this._cbmCommand.Set("T.FLOW4", (float)method.FlowD_RIDPurge);
                }
                // 送液開始
                result = this.SetPumpOn(true);
                // 送液開始に失敗した場合はフローを適用フローに戻す
                if (result != 0)
                {
                    // When pump-on fails, the flows go back to the _lpar values at once. The
                    // detector command is still sent below.
                    lock (this._cbmDevice)
                    {
                        this._cbmCommand.Set("A.FLOW", this._lpar.GetValue(0));
                        this._cbmCommand.Set("B.FLOW", this._lpar.GetValue(1));
                        this._cbmCommand.Set("C.FLOW", this._lpar.GetValue(2));
                        this._cbmCommand.Set("D.FLOW", this._lpar.GetValue(3));
                        this._cbmCommand.Set("T.FLOW", this._lpar.GetValue(4));
                        this._cbmCommand.Set("T.FLOW2", this._lpar.GetValue(132));
                        this._cbmCommand.Set("T.FLOW3", this._lpar.GetValue(196));
                        this._cbmCommand.Set("T.FLOW4", this._lpar.GetValue(197));
                    }
                }
                isPumpOnForRIDAutopurge = true;
            }

            lock (this._cbmDevice)
            {
                // Value 1 starts this detector's purge, and 0 stops it in the cancel path. The
                // status changes to Purging under the same lock.
                result = this._cbmCommand.Set(ridAutopurgeCommand[detIndex], 1);
                this._autoPurge.Status.LineStatus[detLineIndex[detIndex]] = EnumAutoPurgeStatus.Purging;
            }
            if (result == 0)
            {
                while (true)
                {
                    if (this._autoPurgeCancelEvent.WaitOne(500, false)) // ラインのキャンセル指示を待つ（最大500ms）
                    {
                        // キューの中身を取出し
                        List<int> queueItems = new List<int>();
                        lock (this._autoPurgeCancelQueue)
                        {
                            while (this._autoPurgeCancelQueue.Count > 0)
                            {
                                queueItems.Add(this._autoPurgeCancelQueue.Dequeue());
                            }
                        }
                        foreach (int item in queueItems)
                        {
                            // A cancel applies to this detector only for the whole-run value or
                            // its own line number. Any other queued line number is dropped.
                            if (item == (int)AutoPurgeLine.ALL_LINE || item == (int)detLineIndex[detIndex])
                            {
                                canceled = true;
                                this.DoCancelAutoPurge(item);
                            }
                        }
                        if (canceled == true)
                        {
                            break;
                        }
                        continue;
                    }

                    int tickCountNow = System.Environment.TickCount & int.MaxValue;
                    int elapsedTime = tickCountNow >= this._autoPurge.CurrentStartTime ? tickCountNow - this._autoPurge.CurrentStartTime : int.MaxValue - this._autoPurge.CurrentStartTime + tickCountNow;
                    // For example, a purge time of 10 minutes means the loop ends once 600000 ms
                    // have passed.
                    if (elapsedTime >= normalCalTime[detIndex] * 60 * 1000) // 待機完了
                    {
                        break;
                    }
                    this._autoPurge.CurrentElapsedTime = elapsedTime;
                    bool isError = false;
                    this.UpdateAutoPurgeStatus(ref isError);
                    if (isError == true)
                    {
                        // A device error during the purge returns at once, before the pump and
                        // flow handling below.
                        return EnumAutoPurgeRunState.Error;
                    }
                }
            }
            if (canceled == true)
            {
                // CancelRIDAutoPurge only acts while the slot is Wait or Purging. When
                // DoCancelAutoPurge has already handled it, this call sends no second
                // notification.
                this.CancelRIDAutoPurge(detIndex);
                this._autoPurge.Status.LineStatus[detLineIndex[detIndex]] = EnumAutoPurgeStatus.Cancel;
                // RIDAutopurgeオフコマンドを送信
                this._cbmCommand.Set(ridAutopurgeCommand[detIndex], 0);
                this.SetPumpOn(false);
                ret = EnumAutoPurgeRunState.Cancel;
            }
            else
            {
                // PROCESSING->COMPLETED
                if (this._autoPurge.Status.LineStatus[detLineIndex[detIndex]] == EnumAutoPurgeStatus.Purging)
                {
                    // Done is set only if the slot is still Purging, so a status changed by
                    // another path is kept.
                    this._autoPurge.Status.LineStatus[detLineIndex[detIndex]] = EnumAutoPurgeStatus.Done;
                }
                ret = EnumAutoPurgeRunState.Done;
            }
            // Trace: after RID A with RID B still Wait, the pump and the RID flows stay on, and
            // the next call skips its setup. After RID B, or after a whole-run cancel that also
            // marks RID B Cancel, the pump goes off and the flows are restored.
            lock (this._cbmDevice)
            {
                // RIDBのパージが控えていない場合はポンプオフしてフローを元に戻す
                if (this._autoPurge.Status.LineStatus[detLineIndex[1]] != EnumAutoPurgeStatus.Wait)
                {
                    this.SetPumpOn(false);
                    // フローを元に戻す
                    this._cbmCommand.Set("A.FLOW", this._lpar.GetValue(0));
                    this._cbmCommand.Set("B.FLOW", this._lpar.GetValue(1));
                    this._cbmCommand.Set("C.FLOW", this._lpar.GetValue(2));
                    this._cbmCommand.Set("D.FLOW", this._lpar.GetValue(3));
                    this._cbmCommand.Set("T.FLOW", this._lpar.GetValue(4));
                    this._cbmCommand.Set("T.FLOW2", this._lpar.GetValue(132));
                    this._cbmCommand.Set("T.FLOW3", this._lpar.GetValue(196));
                    this._cbmCommand.Set("T.FLOW4", this._lpar.GetValue(197));
                }
            }

            // A non-zero result from the detector command, or from the failed pump-on before it,
            // makes the result Error.
            if (result != 0)
            {
                return EnumAutoPurgeRunState.Error;
            }

            return ret;
        }
        /// <summary>自動パージキャンセル処理</summary>
        private int DoCancelAutoPurge(int line)
        {
            int ret = (int)CRError.S_OK;
            // Callers in this file ignore the returned code. Each case still updates statuses and
            // sends notifications.
            switch (line)
            {
                case (int)AutoPurgeLine.ALL_LINE: // 全体キャンセル
                    ret = this.CancelAllLine();
                    // A whole-run cancel also clears the warm-up, since CancelAllLine only marks
                    // statuses and cannot end a running wait by itself.
                    CancelWarmUp();
                    break;
                case (int)AutoPurgeLine.AS_SKIP: // サンプラスキップ要求
                    lock (this._cbmDevice)
                    {
                        this.NotifySamplerLineSkip();
                        // The sampler-skip notice and the SILSKIP command are sent under one lock
                        // hold, so no other device command runs between them.
                        ret = this._cbmCommand.Exec("SILSKIP");
                    }
                    CancelWarmUp();
                    break;
                // Pump-line, sampler and initial-concentration cancels also cancel the warm-up
                // wait. RID cancels do not.
                case (int)AutoPurgeLine.LINE1:
                case (int)AutoPurgeLine.LINE2:
                case (int)AutoPurgeLine.LINE3:
                case (int)AutoPurgeLine.LINE4:
                    ret = this.CancelPumpLine(line);
                    CancelWarmUp();
                    break;
                case (int)AutoPurgeLine.SAMPLER:
                    ret = this.CancelSamplerLine(line);
                    CancelWarmUp();
                    break;
                case (int)AutoPurgeLine.INITCONC:
                    ret = this.CancelInitConc();
                    CancelWarmUp();
                    break;
                case (int)AutoPurgeLine.WARMUP:
                    CancelWarmUp();
                    break;
                case (int)AutoPurgeLine.RIDA:
                    CancelRIDAutoPurge(0);
                    break;
                case (int)AutoPurgeLine.RIDB:
                    CancelRIDAutoPurge(1);
                    break;
                // An unknown line number does nothing and returns S_OK.
                default:
                    break;
            }
            return ret;
        }
        /// <summary>ライン毎のパージキャンセル処理：全体のキャンセル</summary>
        private int CancelAllLine()
        {
            int ret = (int)CRError.S_OK;
            lock (this._cbmDevice)
            {
                // PPURGE 0 is sent as the whole-run cancel. Statuses change only when it succeeds.
                ret = this._cbmCommand.Set("PPURGE", 0);
            }
            if (ret == 0)
            {
                for (int i = 0; i < 9; i++)
                {
                    // Only slots that are Wait or Purging become Cancel. Done and other finished
                    // states are kept.
                    if (this._autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Wait || this._autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Purging)
                    {
                        this._autoPurge.Status.LineStatus[i] = EnumAutoPurgeStatus.Cancel;
                    }
                }
                for (int i = 0; i < 4; i++)
                {
                    if (this._autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Wait || this._autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Purging)
                    {
                        this._autoPurge.Status.SamplerStatus[i] = EnumAutoPurgeStatus.Cancel;
                    }
                }
            }
            // The cancel-all notification is sent even when the device command failed.
            this.NotifyCbmError((int)CbmError.ERRORCODE_AUTOPURGE_CANCELED_ALL, null);
            return ret;
        }
        /// <summary>ライン毎のパージキャンセル処理：ポンプライン</summary>
        private int CancelPumpLine(int line)
        {
            int ret = (int)CRError.S_OK;
            // A line that is not Wait or Purging gets no command and no notification. The line
            // number indexes both LineStatus and PurgeLine.
            if (this._autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Wait || this._autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Purging)
            {
                lock (this._cbmDevice)
                {
                    // The same PPURGE command and line value that started the line are sent again
                    // to cancel it.
                    ret = this._cbmCommand.Set("PPURGE", this._autoPurge.Method.PurgeLine[line]);
                }
                if (ret == 0)
                {
                    this._autoPurge.Status.LineStatus[line] = EnumAutoPurgeStatus.Cancel;
                }
                // The per-line notification is sent whether the cancel command succeeded or not.
                switch (line)
                {
                    case (int)AutoPurgeLine.LINE1:
                        this.NotifyCbmError((int)CbmError.ERRORCODE_AUTOPURGE_CANCELED_1ST_LINE, null);
                        break;
                    case (int)AutoPurgeLine.LINE2:
                        this.NotifyCbmError((int)CbmError.ERRORCODE_AUTOPURGE_CANCELED_2ND_LINE, null);
                        break;
                    case (int)AutoPurgeLine.LINE3:
                        this.NotifyCbmError((int)CbmError.ERRORCODE_AUTOPURGE_CANCELED_3RD_LINE, null);
                        break;
                    case (int)AutoPurgeLine.LINE4:
                        this.NotifyCbmError((int)CbmError.ERRORCODE_AUTOPURGE_CANCELED_4TH_LINE, null);
                        break;
                    default:
                        break;
                }
            }
            return ret;
        }
        /// <summary>ライン毎のパージキャンセル処理：サンプラライン</summary>
        private int CancelSamplerLine(int line)
        {
            int ret = (int)CRError.S_OK;
            // Only slot 4 decides whether the sampler can be cancelled. On success, the slot given
            // by line is the one marked Cancel.
            if (this._autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Wait || this._autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Purging)
            {
                if (this._autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Purging)
                {
                    // A purging SIL-30A sampler is stopped with IPURGE. Other samplers, and any
                    // sampler still waiting, get SIL.APG.
                    if (LCID.IsSIL30A(this._componentConfig.Sampler.ID))
                    {
                        lock (this._cbmDevice)
                        {
                            ret = this._cbmCommand.Exec("IPURGE");
                        }
                    }
                    else
                    {
                        lock (this._cbmDevice)
                        {
                            ret = this._cbmCommand.Exec("SIL.APG");
                        }
                    }
                }
                else
                {
                    lock (this._cbmDevice)
                    {
                        ret = this._cbmCommand.Exec("SIL.APG");
                    }
                }
                if (ret == 0)
                {
                    // On success, every sampler status still Wait or Purging is marked Cancel
                    // together.
                    for (int i = 0; i < 4; i++)
                    {
                        if (this._autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Wait || this._autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Purging)
                        {
                            this._autoPurge.Status.SamplerStatus[i] = EnumAutoPurgeStatus.Cancel;
                        }
                    }
                    this._autoPurge.Status.LineStatus[line] = EnumAutoPurgeStatus.Cancel;
                }
                this.NotifyCbmError((int)CbmError.ERRORCODE_AUTOPURGE_CANCELED_SAMPLER, null);
            }
            return ret;
        }
        /// <summary>ライン毎のパージキャンセル処理：初期濃度高速化ライン</summary>
        private int CancelInitConc()
        {
            int ret = (int)CRError.S_OK;
            // Only a waiting or running initial-concentration purge gets INICONC 0 and a
            // notification.
            if (this._autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Wait || this._autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Purging)
            {
                lock (this._cbmDevice)
                {
                    ret = this._cbmCommand.Set("INICONC", 0);
                }
                if (ret == 0)
                {
                    this._autoPurge.Status.LineStatus[5] = EnumAutoPurgeStatus.Cancel;
                }
                this.NotifyCbmError((int)CbmError.ERRORCODE_AUTOPURGE_CANCELED_INITCONC, null);
            }
            return ret;
        }
        /// <summary>ライン毎のパージキャンセル処理：送液立ち上げ待ち</summary>
        private void CancelWarmUp()
        {
            // No device command is sent. A warm-up still Wait is skipped by ProcessAutoPurge,
            // which only runs it from Wait. A running warm-up is ended by its own wait loop.
            if (this._autoPurge.Status.LineStatus[6] == EnumAutoPurgeStatus.Wait || this._autoPurge.Status.LineStatus[6] == EnumAutoPurgeStatus.Purging)
            {
                this._autoPurge.Status.LineStatus[6] = EnumAutoPurgeStatus.Cancel;
                this.NotifyCbmError((int)CbmError.ERRORCODE_AUTOPURGE_CANCELED_WARMUP, null);
            }
        }
        /// <summary>ライン毎のパージキャンセル処理：RIDA/RIDBパージ</summary>
        private void CancelRIDAutoPurge(int detIndex)
        {
            int[] detLineIndex = { (int)AutoPurgeLine.RIDA, (int)AutoPurgeLine.RIDB };
            int[] detCancelResult = { (int)CbmError.ERRORCODE_AUTOPURGE_CANCELED_RID_A_AUTOPURGE, (int)CbmError.ERRORCODE_AUTOPURGE_CANCELED_RID_B_AUTOPURGE };
            // Like CancelWarmUp, this only updates status and notifies. The device-side stop
            // command is sent by ProcessRIDAutoPurge.
            if (this._autoPurge.Status.LineStatus[detLineIndex[detIndex]] == EnumAutoPurgeStatus.Wait || this._autoPurge.Status.LineStatus[detLineIndex[detIndex]] == EnumAutoPurgeStatus.Purging)
            {
                this._autoPurge.Status.LineStatus[detLineIndex[detIndex]] = EnumAutoPurgeStatus.Cancel;
                this.NotifyCbmError((int)detCancelResult[detIndex], null);
            }
        }
        #endregion
    }
}
