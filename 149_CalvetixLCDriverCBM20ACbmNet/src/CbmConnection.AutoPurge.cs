/*
 * Builds the system-check report from per-channel VP report lines, and runs the auto-purge
 * sequence on a background thread. The thread waits on a cancel event and a start event. On start
 * it configures the device with SetupAutoPurge, triggers it with StartAutoPurge, and then drives
 * ProcessAutoPurge. SetupAutoPurge marks each line it configures as Wait in _autoPurge.Status, and
 * the later two methods act only on lines marked that way, so the three must run in that order.
 * Every device command is sent under lock(_cbmDevice). Cancel causes pass from other threads
 * through _autoPurgeCancelQueue together with _autoPurgeCancelEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.CBM20A.CbmNet
{
    /// <summary>
    /// CBM 接続機能を提供する API クラスです。
    /// </summary>
    public partial class CbmConnection : ICbmConnection_CBM20A
    {
        #region Private Method

        /// <summary>
        /// Produces one SystemCheckResult per checked device, either prepared (PDA) or parsed from
        /// that channel's VP report lines, and collects them into the report stored in
        /// _systemCheck.Result. The summary starts as pass and turns to fail on any failing item,
        /// so a run with no check items at all reports PASS. The last result and date are then
        /// cached and saved.
        /// </summary>
        private void CreateSystemCheckResult(ComponentDevice[] checkedDevices)
        {
            SystemCheckReportData report = new SystemCheckReportData();
            List<SystemCheckResult> resultList = new List<SystemCheckResult>();

            // サマリー
            bool summaryResult = true;
            // Each device with a non-empty check date overwrites this, so the last such device in
            // checkedDevices order supplies the summary date; it stays empty if none has one.
            string dateChecked = string.Empty;

            // The report type acts as a bit set: each parsed line type is kept only when its
            // required bit is set in rType.
            var rType = _systemCheck.ReportType;

            foreach (var device in checkedDevices)
            {
                // PDA
                if (device.ID == 67)
                {
                    // The PDA result is taken as already prepared in _systemCheck rather than
                    // parsed; when it is null this device adds nothing to the list.
                    var res = _systemCheck.PdaResult;
                    if (res != null)
                    {
                        if (!string.IsNullOrEmpty(res.Info.DateChecked))
                            dateChecked = res.Info.DateChecked;

                        foreach (var rItem in res.CheckItems)
                        {
                            if (VPReport.IsFailResult(rItem.Result))
                                summaryResult = false;
                        }

                        // UnitID is written onto the shared PdaResult object itself before it is
                        // added.
                        res.Info.UnitID = device.UnitID;
                        resultList.Add(res);
                    }
                    continue;
                }

                // VP ファイルが破損しているか読み込めない場合に
                // nullReference エラーで例外が発生する可能性があるので弾く
                if (_lvpr[device.CH] == null)
                    continue;

                // Fresh collectors per device, so lines from one channel never mix into another
                // device's result.
                SystemCheckResult checkResult = new SystemCheckResult();
                List<SystemCheckResultItem> checkItems = new List<SystemCheckResultItem>();
                WavelengthCheckData wavelengthData = null;
                List<WavelengthCheckItem> wavelengthItems1 = new List<WavelengthCheckItem>();
                List<WavelengthCheckItem> wavelengthItems2 = new List<WavelengthCheckItem>();
                List<SystemCheckResultLogItem> maintenanceLog = new List<SystemCheckResultLogItem>();
                List<SystemCheckResultLogItem> operationLog = new List<SystemCheckResultLogItem>();
                List<SystemCheckResultLogItem> errorLog = new List<SystemCheckResultLogItem>();

                for (int i = 0; i < _lvpr[device.CH].Count; i++)
                {
                    VPReport.VPReportItem item;
                    // ParseLine's return value selects the case below; any type not listed in the
                    // switch is ignored.
                    int lineType = VPReport.ParseLine(_lvpr[device.CH].GetLine(i), out item);

                    switch (lineType)
                    {
                        // Types 1, 2 and 3 need bits 2, 16 and 1 respectively; for example an
                        // rType of 18 keeps types 1 and 2 ((18&2)==2, (18&16)==16) but drops type
                        // 3 ((18&1)==0).
                        case 1:
                        case 2:
                        case 3:
                            // 判定項目 (レポート種別のフラグで絞り込む)
                            int requiredFlag = (lineType == 1) ? 2 : (lineType == 2) ? 16 : 1;

                            if (((int)rType & requiredFlag) == requiredFlag)
                            {
                                checkItems.Add(new SystemCheckResultItem
                                {
                                    Key = item.Key,
                                    Name = item.Name,
                                    DateChecked = item.Date,
                                    ResultValue = item.Value,
                                    CriterionValue = item.Criterion,
                                    Percentage = item.Percentage,
                                    Result = item.Result
                                });
                            }
                            break;

                        // Types 4 to 8 fill header fields unconditionally; if a type repeats, the
                        // last line wins.
                        case 4:
                            checkResult.Info.Model = item.Value;
                            break;

                        case 5:
                            checkResult.Info.LinkAddress = item.Value;
                            break;

                        case 6:
                            checkResult.Info.DateChecked = item.Value;
                            break;

                        case 7:
                            checkResult.Info.SerialNumber = item.Value;
                            break;

                        case 8:
                            checkResult.Info.ROMVersion = item.Value;
                            break;

                        // Log lines are kept only with bit 8 set and are routed by type: 9 to
                        // maintenance, 10 to operation, 11 to error.
                        case 9:
                        case 10:
                        case 11:
                            // ログ
                            if (((int)rType & 8) == 8)
                            {
                                SystemCheckResultLogItem logItem = new SystemCheckResultLogItem
                                {
                                    Date = item.Date,
                                    Message = item.Value
                                };

                                if (lineType == 9)
                                    maintenanceLog.Add(logItem);
                                else if (lineType == 10)
                                    operationLog.Add(logItem);
                                else
                                    errorLog.Add(logItem);
                            }
                            break;

                        // A type 12 line needs bit 4; it adds a result-only check item and opens
                        // the wavelength data with its title and unit.
                        case 12:
                            // 波長チェック
                            if (((int)rType & 4) == 4)
                            {
                                checkItems.Add(new SystemCheckResultItem
                                {
                                    Key = item.Key,
                                    Name = item.Name,
                                    DateChecked = item.Date,
                                    Result = item.Result
                                });

                                wavelengthData = new WavelengthCheckData();
                                wavelengthData.Title = item.Value;
                                wavelengthData.Unit = item.Criterion;
                            }
                            break;

                        // Types 13 and 14 form two separate wavelength series, also gated by bit
                        // 4.
                        case 13:
                        case 14:
                            if (((int)rType & 4) == 4)
                            {
                                WavelengthCheckItem wItem = new WavelengthCheckItem
                                {
                                    Name = item.Name,
                                    ResultValue = item.Value
                                };

                                if (lineType == 13)
                                    wavelengthItems1.Add(wItem);
                                else
                                    wavelengthItems2.Add(wItem);
                            }
                            break;
                    }
                }

                // A date parsed for this device replaces any date taken from an earlier device or
                // the PDA.
                if (!string.IsNullOrEmpty(checkResult.Info.DateChecked))
                    dateChecked = checkResult.Info.DateChecked;

                // CheckItems is assigned only when at least one item was kept; otherwise the
                // result keeps its default.
                if (checkItems.Count > 0)
                {
                    foreach (var rItem in checkItems)
                    {
                        if (VPReport.IsFailResult(rItem.Result))
                            summaryResult = false;
                    }

                    checkResult.CheckItems = checkItems.ToArray();
                }

                // The graph is built only when a type 12 line was seen and at least one series has
                // values.
                if (wavelengthData != null && (wavelengthItems1.Count > 0 || wavelengthItems2.Count > 0))
                {
                    // GetGraphBar is given each series' result values and indexed per item below,
                    // so it must return one bar per value.
                    List<string> graph1 = VPReport.GetGraphBar(wavelengthItems1.Select(w => w.ResultValue).ToList());
                    List<string> graph2 = VPReport.GetGraphBar(wavelengthItems2.Select(w => w.ResultValue).ToList());

                    for (int i = 0; i < wavelengthItems1.Count; i++)
                        wavelengthItems1[i].Graph = graph1[i];

                    for (int i = 0; i < wavelengthItems2.Count; i++)
                        wavelengthItems2[i].Graph = graph2[i];

                    // Series 1 comes first, followed by series 2, in one array inside a single
                    // WavelengthCheckData.
                    wavelengthItems1.AddRange(wavelengthItems2);
                    wavelengthData.WavelengthCheckItems = wavelengthItems1.ToArray();
                    checkResult.WavelengthCheckDataList = new WavelengthCheckData[] { wavelengthData };
                }

                // Empty logs are left unassigned rather than set to empty arrays.
                if (maintenanceLog.Count > 0)
                    checkResult.MaintenanceLog = maintenanceLog.ToArray();

                if (operationLog.Count > 0)
                    checkResult.OperationLog = operationLog.ToArray();

                if (errorLog.Count > 0)
                    checkResult.ErrorLog = errorLog.ToArray();

                checkResult.Info.UnitID = device.UnitID;
                resultList.Add(checkResult);
            }

            report.CheckSummary.SystemName = _lmon.SYSTEM_NAME;
            report.CheckSummary.DateChecked = dateChecked;
            report.CheckSummary.Result =
                summaryResult ? SystemCheckSummary.RESULT_PASS : SystemCheckSummary.RESULT_FAIL;
            report.CheckResults = resultList.ToArray();
            _systemCheck.Result = report;

            // The summary is cached into the last-result fields before SaveSystemCheckLastResult,
            // which persists them.
            _systemCheckLastResult = report.CheckSummary.Result;
            _systemCheckLastDateChecked = report.CheckSummary.DateChecked;
            SaveSystemCheckLastResult();
        }

        /// <summary>
        /// Runs the auto-purge worker loop until waiting on its handles throws, for example after a
        /// handle is disposed.
        /// </summary>
        private void AutoPurgeThreadProc()
        {
            // WaitAny returns the lowest index when both events are signaled, so a pending cancel
            // is handled before a start.
            WaitHandle[] handles = new WaitHandle[] { _autoPurgeCancelEvent, _autoPurgeStartEvent };

            int signaledHandle;

            while (true)
            {
                try
                {
                    signaledHandle = WaitHandle.WaitAny(handles);
                }
                catch (Exception)
                {
                    break;
                }

                if (signaledHandle == 1)
                {
                    // StartAutoPurge
                    if (_autoPurge.State != EnumAutoPurgeRunState.Run)
                    {
                        NotifyCbmError(-5, null);

                        // Sequence: pre-phase, setup, a fixed 2 s pause, start, then processing. A
                        // nonzero result from setup or start goes straight to the post-phase with
                        // Error, and the post-phase otherwise receives the state ProcessAutoPurge
                        // returns.
                        DoPreAutoPurgePhase();

                        if (SetupAutoPurge() != 0)
                            DoPostAutoPurgePhase(EnumAutoPurgeRunState.Error);
                        else
                        {
                            Thread.Sleep(2000);

                            if (StartAutoPurge() != 0)
                                DoPostAutoPurgePhase(EnumAutoPurgeRunState.Error);
                            else
                            {
                                EnumAutoPurgeRunState state = ProcessAutoPurge();
                                DoPostAutoPurgePhase(state);
                            }
                        }
                    }
                }
                else if (signaledHandle == 0)
                {
                    // CancelAutoPurge
                    lock (_autoPurgeCancelQueue)
                    {
                        while (_autoPurgeCancelQueue.Count > 0)
                            _autoPurgeCancelQueue.Dequeue();
                    }
                }
            }
        }

        /// <summary>
        /// Sends each selected purge time to the device and marks that line Wait with progress 0.
        /// Returns the first nonzero command result, or -1 when there is no method or a PurgeLine
        /// value is outside 1 to 4. An early return leaves lines already marked as Wait.
        /// </summary>
        private int SetupAutoPurge()
        {
            int result = 0;
            AutoPurgeMethodData method = _autoPurge.Method;

            if (method == null)
                return -1;

            // Host command
            for (int i = 0; i < 4; i++)
            {
                if (method.PurgeLine[i] != 0)
                {
                    string cmd = string.Empty;

                    switch (method.PurgeLine[i])
                    {
                        case 1: cmd = "DPURG.A"; break;
                        case 2: cmd = "DPURG.B"; break;
                        case 3: cmd = "DPURG.C"; break;
                        case 4: cmd = "DPURG.D"; break;
                        default: return -1;
                    }

                    // Each command is sent under lock(_cbmDevice) so commands from other threads
                    // cannot interleave with it.
                    lock (_cbmDevice)
                    {
                        result = _cbmCommand.Set(cmd, (float)method.PurgeTime[i]);
                    }

                    if (result != 0)
                        return result;

                    _autoPurge.Status.LineStatus[i] = EnumAutoPurgeStatus.Wait;
                    _autoPurge.Status.LineProgress[i] = 0;
                }
                else
                {
                    // バージョンコンパチビリティ向上のために、PurgeLineが0のライン
                    // の進捗に FLOWPROGRAM_START_INDEX(100) を設定してハンドリングする。
                    if (_autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.None)
                        _autoPurge.Status.LineProgress[i] = FLOWPROGRAM_START_INDEX;
                }
            }

            // Sampler
            if (method.PurgeSampler)
            {
                // When RNSTYPE is 2, three times are sent: SamplerPurgeTime[3] to PRGTR0, [1] to
                // PRGTR1 and [2] to PRGTR2. ML, R1 and R2 are marked Wait, and R0 is marked Wait
                // only when RNSDSOL is 0.
                if (_ltbl.Par2.RNSTYPE == 2)
                {
                    lock (_cbmDevice)
                    {
                        result = _cbmCommand.Set("PRGTR0", (float)method.SamplerPurgeTime[3]);
                    }

                    if (result != 0)
                        return result;

                    lock (_cbmDevice)
                    {
                        result = _cbmCommand.Set("PRGTR1", (float)method.SamplerPurgeTime[1]);
                    }

                    if (result != 0)
                        return result;

                    lock (_cbmDevice)
                    {
                        result = _cbmCommand.Set("PRGTR2", (float)method.SamplerPurgeTime[2]);
                    }

                    if (result != 0)
                        return result;

                    _autoPurge.Status.SamplerStatus[(int)AutoPurgeASLine.ML] =
                        EnumAutoPurgeStatus.Wait;

                    _autoPurge.Status.SamplerStatus[(int)AutoPurgeASLine.R1] =
                        EnumAutoPurgeStatus.Wait;

                    _autoPurge.Status.SamplerStatus[(int)AutoPurgeASLine.R2] =
                        EnumAutoPurgeStatus.Wait;

                    if (_ltbl.Par2.RNSDSOL == 0)
                    {
                        _autoPurge.Status.SamplerStatus[(int)AutoPurgeASLine.R0] =
                            EnumAutoPurgeStatus.Wait;
                    }
                }
                else
                {
                    // Otherwise only two times are sent, SamplerPurgeTime[3] to PRGTRP and [0] to
                    // PRGTML, and only ML and R0 are marked Wait.
                    lock (_cbmDevice)
                    {
                        result = _cbmCommand.Set("PRGTRP", (float)method.SamplerPurgeTime[3]);
                    }

                    if (result != 0)
                        return result;

                    lock (_cbmDevice)
                    {
                        result = _cbmCommand.Set("PRGTML", (float)method.SamplerPurgeTime[0]);
                    }

                    if (result != 0)
                        return result;

                    _autoPurge.Status.SamplerStatus[(int)AutoPurgeASLine.ML] = EnumAutoPurgeStatus.Wait;
                    _autoPurge.Status.SamplerStatus[(int)AutoPurgeASLine.R0] = EnumAutoPurgeStatus.Wait;
                }

                // The overall sampler line is marked Wait once the per-port times have been
                // accepted.
                _autoPurge.Status.LineStatus[(int)AutoPurgeLine.SAMPLER] = EnumAutoPurgeStatus.Wait;
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.SAMPLER] = 0;
            }

            // Control valve
            if (method.InitConc)
            {
                lock (_cbmDevice)
                {
                    result = _cbmCommand.Set("DPURG.I", (float)method.InitConcTime);
                }

                if (result != 0)
                    return result;

                _autoPurge.Status.LineStatus[(int)AutoPurgeLine.INITCONC] = EnumAutoPurgeStatus.Wait;
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.INITCONC] = 0;
            }

            // 流路切り替えウエイト
            if (method.WaitTime > 0)
            {
                // No command is sent for the wait; ProcessAutoPurge times it locally from
                // method.WaitTime.
                _autoPurge.Status.LineStatus[(int)AutoPurgeLine.WARMUP] = EnumAutoPurgeStatus.Wait;
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.WARMUP] = 0;
            }
            else
            {
                // バージョンコンパチビリティ向上のために、WaitTimeが0の場合は
                // 流路切替処理自体を行わず FLOWPROGRAM_START_INDEX(100) を設定してハンドリングする。
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.WARMUP] = FLOWPROGRAM_START_INDEX;
            }

            // RID Purge A
            if (method.RIDetectorA_ExecutePurge)
            {
                // RID A uses index 0 and RID B uses index 1, matching the index later passed to
                // ProcessRIDAutoPurge.
                SetRIDAutoPurgeTime(0, method.RIDetectorA_PurgeTime);

                _autoPurge.Status.LineStatus[(int)AutoPurgeLine.RIDA] = EnumAutoPurgeStatus.Wait;
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.RIDA] = 0;
            }

            // RID Purge B
            if (method.RIDetectorB_ExecutePurge)
            {
                SetRIDAutoPurgeTime(1, method.RIDetectorB_PurgeTime);

                _autoPurge.Status.LineStatus[(int)AutoPurgeLine.RIDB] = EnumAutoPurgeStatus.Wait;
                _autoPurge.Status.LineProgress[(int)AutoPurgeLine.RIDB] = 0;
            }

            // Reaching here gives 0 when every command succeeded or none was sent.
            return result;
        }

        /// <summary>
        /// Triggers the device only for lines that SetupAutoPurge marked Wait. The host lines get
        /// PPURGE with their line value, e.g. slot 0 with PurgeLine 3 sends PPURGE 3. The sampler
        /// gets SIL.APG and the control valve gets INICONC 1. Returns the first nonzero result, or
        /// -1 without a method.
        /// </summary>
        private int StartAutoPurge()
        {
            int result = 0;
            AutoPurgeMethodData method = _autoPurge.Method;

            if (method == null)
                return -1;

            // Host command
            for (int i = 0; i < 4; i++)
            {
                if (_autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Wait)
                {
                    lock (_cbmDevice)
                    {
                        result = _cbmCommand.Set("PPURGE", (float)method.PurgeLine[i]);
                    }

                    if (result != 0)
                        return result;
                }
            }

            // Sampler
            if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.SAMPLER] == EnumAutoPurgeStatus.Wait)
            {
                lock (_cbmDevice)
                {
                    result = _cbmCommand.Exec("SIL.APG");
                }

                if (result != 0)
                    return result;
            }

            // Control valve
            if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.INITCONC] == EnumAutoPurgeStatus.Wait)
            {
                lock (_cbmDevice)
                {
                    result = _cbmCommand.Set("INICONC", 1f);
                }

                // Returns the same value as the fall-through below.
                return result;
            }

            return result;
        }

        /// <summary>
        /// Runs its phases in order: poll until the device steps finish, the timed flow-switch
        /// wait, RID A, RID B, then the post-purge pump and oven actions. Any error returns
        /// Error at once and skips the later phases.
        /// </summary>
        private EnumAutoPurgeRunState ProcessAutoPurge()
        {
            AutoPurgeMethodData method = _autoPurge.Method;

            bool userCancel = false; // 他のユーザーキャンセルの他に -2(ユーザーキャンセル) もユーザーキャンセル扱い
            // Passed by ref to both RID phases so a cancel seen during RID A is visible to RID B.
            bool ridUserCancel = false;

            // 完了した手順があるか
            bool existCompleted = false;
            // 途中でエラーが発生したかどうか
            bool isError = false;

            // UpdateAutoPurgeStatus returning false ends polling; isError then separates a normal
            // finish from a failure. Each pass waits up to 500 ms on the cancel event, which also
            // paces the polling.
            while (true)
            {
                if (!UpdateAutoPurgeStatus(ref isError))
                {
                    if (!isError)
                        break;
                    else
                        return EnumAutoPurgeRunState.Error;
                }

                try
                {
                    if (_autoPurgeCancelEvent.WaitOne(500))
                    {
                        // キャンセルの処理
                        List<int> cancelCauseList = new List<int>();

                        lock (_autoPurgeCancelQueue)
                        {
                            // Causes are copied out under the lock and handled after it is
                            // released, in queue order.
                            while (_autoPurgeCancelQueue.Count > 0)
                                cancelCauseList.Add(_autoPurgeCancelQueue.Dequeue());
                        }

                        foreach (int cancelCause in cancelCauseList)
                        {
                            DoCancelAutoPurge(cancelCause);
                        }
                    }
                }
                catch (Exception)
                {
                    return EnumAutoPurgeRunState.Error;
                }
            }

            // The timed flow-switch wait runs only if SetupAutoPurge marked WARMUP, i.e. WaitTime
            // was above 0.
            if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.WARMUP] == EnumAutoPurgeStatus.Wait)
            {
                int result = 0;
                Thread.Sleep(2000);

                // Masking with Int32.MaxValue keeps tick values non-negative, which the wrap
                // handling below relies on.
                _autoPurge.CurrentStartTime = Environment.TickCount & Int32.MaxValue;
                _autoPurge.CurrentElapsedTime = 0;
                _autoPurge.Status.LineStatus[(int)AutoPurgeLine.WARMUP] = EnumAutoPurgeStatus.Purging;

                // The pump's prior state is remembered so it can be switched off again afterwards.
                bool oldPumpStatus = PumpOn;

                lock (_cbmDevice)
                {
                    _cbmCommand.Set("A.FLOW", (float)method.Flow);
                    _cbmCommand.Set("B.FLOW", (float)method.FlowB);
                    _cbmCommand.Set("C.FLOW", (float)method.FlowC);
                    _cbmCommand.Set("D.FLOW", (float)method.FlowD);
                    _cbmCommand.Set("T.FLOW", (float)method.Flow);
                    _cbmCommand.Set("T.FLOW2", (float)method.FlowB);
                    _cbmCommand.Set("T.FLOW3", (float)method.FlowC);
                    _cbmCommand.Set("T.FLOW4", (float)method.FlowD);
                }

                // If the pump fails to start, the wait loop is skipped, the flows are still
                // restored, and Error is returned after the status is set.
                result = SetPumpOn(true);

                if (result == 0)
                {
                    while (true)
                    {
                        if (_autoPurgeCancelEvent.WaitOne(500))
                        {
                            List<int> cancelCauseList = new List<int>();

                            lock (_autoPurgeCancelQueue)
                            {
                                while (_autoPurgeCancelQueue.Count > 0)
                                    cancelCauseList.Add(_autoPurgeCancelQueue.Dequeue());
                            }
                            // 要求によりUser Cancelledは Wait を続ける。
                            // Timeout -> Wait でタイムアウト強制終了
                            foreach (int cancelCause in cancelCauseList)
                            {
                                // Only -2 or the WARMUP index cancel this wait; other causes are
                                // dequeued and dropped. A cancel signal without a matching cause
                                // re-enters the loop without checking elapsed time.
                                if (cancelCause == -2 || cancelCause == (int)AutoPurgeLine.WARMUP)
                                {
                                    userCancel = true;
                                    DoCancelAutoPurge(cancelCause);
                                }
                            }

                            if (userCancel)
                                break;

                            continue;
                        }

                        int tEnd = Environment.TickCount & Int32.MaxValue;
                        //カウンタの桁上がりの考慮
                        int elapsed = (tEnd >= _autoPurge.CurrentStartTime) ?
                             tEnd - _autoPurge.CurrentStartTime :
                            Int32.MaxValue - _autoPurge.CurrentStartTime + tEnd;

                        // WaitTime is in minutes: a WaitTime of 5 ends the wait after 300000 ms.
                        if (elapsed >= method.WaitTime * 60 * 1000)
                            break;
                        else
                            _autoPurge.CurrentElapsedTime = elapsed;

                        UpdateAutoPurgeStatus(ref isError);

                        if (isError)
                            break;
                    }

                    if (isError)
                        return EnumAutoPurgeRunState.Error;
                }

                // The pump is switched off only if it was off before the wait and the method does
                // not ask to keep it on afterwards; a pump already running stays on.
                if (!oldPumpStatus)
                {
                    if (!_autoPurge.Method.PumpOnAfterPurge)
                        SetPumpOn(false);
                }

                // Auto Purge 終了時に、LPAR の流量設定に戻しておく
                lock (_cbmDevice)
                {
                    // Flow settings are read back from _lpar so the device leaves the purge with
                    // its stored flows.
                    _cbmCommand.Set("A.FLOW", _lpar.GetValue(0));
                    _cbmCommand.Set("B.FLOW", _lpar.GetValue(1));
                    _cbmCommand.Set("C.FLOW", _lpar.GetValue(2));
                    _cbmCommand.Set("D.FLOW", _lpar.GetValue(3));
                    _cbmCommand.Set("T.FLOW", _lpar.GetValue(4));
                    _cbmCommand.Set("T.FLOW2", _lpar.GetValue(132));
                    _cbmCommand.Set("T.FLOW3", _lpar.GetValue(196));
                    _cbmCommand.Set("T.FLOW4", _lpar.GetValue(197));
                }

                // A cancelled wait is marked Cancel, so it does not count as completed below.
                if (userCancel)
                    _autoPurge.Status.LineStatus[(int)AutoPurgeLine.WARMUP] = EnumAutoPurgeStatus.Cancel;
                else
                    _autoPurge.Status.LineStatus[(int)AutoPurgeLine.WARMUP] = EnumAutoPurgeStatus.Done;

                if (result != 0)
                    return EnumAutoPurgeRunState.Error;
            }

            // RID A runs before RID B, each only when marked Wait; only an Error state stops the
            // run, and other states continue to the next phase.
            if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.RIDA] == EnumAutoPurgeStatus.Wait)
            {
                EnumAutoPurgeRunState state = ProcessRIDAutoPurge(method, 0, ref ridUserCancel);

                if (state == EnumAutoPurgeRunState.Error)
                    return state;
            }
            if (_autoPurge.Status.LineStatus[(int)AutoPurgeLine.RIDB] == EnumAutoPurgeStatus.Wait)
            {
                EnumAutoPurgeRunState state = ProcessRIDAutoPurge(method, 1, ref ridUserCancel);

                if (state == EnumAutoPurgeRunState.Error)
                    return state;
            }

            // ステータスの更新
            UpdateAutoPurgeStatus(ref isError);

            if (isError)
                return EnumAutoPurgeRunState.Error;

            // 完了した手順があるかどうかを確認
            existCompleted = false;
            // Any single Done line counts, including the Wait line and the RID lines.
            for (int i = 0; i < (int)AutoPurgeLine.MAX_LINE; i++)
            {
                if (_autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Done)
                {
                    existCompleted = true;
                    break;
                }
            }

            // パージ後のポンプON
            if (_autoPurge.Method.PumpOnAfterPurge)
            {
                // 接続中はポンプのステータス(STATUS2 の下位4ビット)が 0 になるまで待ち、
                // 2秒待ってからポンプONとする
                while (true)
                {
                    if (IsError)
                        break;

                    // If not connected, the loop exits without switching the pump on; while
                    // connected it re-checks until the pump bits clear, then pauses 2 s.
                    if (Connected)
                    {
                        if ((_lmon.STATUS2 & 0x0f) != 0)
                            continue;

                        Thread.Sleep(2000);
                        SetPumpOn(true);
                    }

                    break;
                }
            }

            // Oven On
            if (_autoPurge.Method.OvenOnAfterPurge)
                SetOvenOn(true);


            // Done needs at least one Done line; with none, for example when every line was
            // cancelled, the run reports Cancel.
            if (existCompleted)
                return EnumAutoPurgeRunState.Done;
            else
                return EnumAutoPurgeRunState.Cancel;
        }

        #endregion
    }
}
