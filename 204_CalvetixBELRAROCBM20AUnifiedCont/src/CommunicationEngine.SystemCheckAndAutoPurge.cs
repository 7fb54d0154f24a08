/*
 * Builds one system check report from the output of each checked device, and runs the auto purge
 * sequence on a background thread. CreateSystemCheckResult goes through the checked devices. For
 * each one it takes a stored PDA result or parses the report lines for that device's channel,
 * filters the lines by the requested report type flags, and stores the combined report with its
 * pass or fail summary. The auto purge thread waits on a cancel event and a start event. A start
 * runs SetupAutoPurge, StartAutoPurge and ProcessAutoPurge in that order, and each step relies on
 * the slot states the previous step wrote into _autoPurge.Status. Cancel requests arrive as line
 * codes in _autoPurgeCancelQueue, which is read under a Monitor lock, and device commands are sent
 * while a lock on _cbmDevice is held.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
    /// <summary>
    /// 下位機器の通信用エンジンクラス
    /// ICbmConnectionの機能を実装する。
    /// </summary>
    public partial class CommunicationEngine : ICbmConnection
    {
        #region 操作・パラメータ系 - システムチェック

        /// <summary>
        /// Builds the report in checkedDevices order, one SystemCheckResult per device that has
        /// data, then records the summary result and date as the last system check and saves them.
        /// A non-SPDM30A device whose channel has no report in _lvpr is skipped entirely, and an
        /// SPDM30A device is skipped when no PDA result is stored.
        /// </summary>
        private void CreateSystemCheckResult(ComponentDevice[] checkedDevices)
        {
            SystemCheckReportData systemCheckData = new SystemCheckReportData();
            List<SystemCheckResult> results = new List<SystemCheckResult>();
            // Shared across all devices and only ever turned to false, so one failing item on any
            // device makes the whole summary FAIL.
            bool IsAllPassed = true;
            // Holds the last non-empty date seen. A later device in the array overwrites an
            // earlier device's date, so the summary date comes from the last device that reported
            // one, and it stays empty when none did.
            string checkdate = string.Empty;
            // Bit flags that choose which line kinds are copied into the report. For example, with
            // only UnitCheck set, NORMAL lines become check items, ADVANCE, log and wavelength
            // lines are dropped, and the unit info lines are still taken.
            FlagSystemCheckReportType reportType = _systemCheck.ReportType;

            foreach (ComponentDevice device in checkedDevices)
            {
                if (device.ID == LCID.SPDM30A)
                {
                    // The PDA result is used as stored rather than parsed from report lines; here
                    // its items are only scanned for failures.
                    SystemCheckResult PdaResult = _systemCheck.PdaResult;
                    if (PdaResult != null)
                    {
                        //日付
                        if (!string.IsNullOrEmpty(PdaResult.Info.DateChecked))
                        {
                            checkdate = PdaResult.Info.DateChecked;
                        }
                        //結果
                        foreach (SystemCheckResultItem item in PdaResult.CheckItems)
                        {
                            if (VPReport.IsFailResult(item.Result))
                            {
                                //１つの項目が FAIL なら全体も FAIL
                                IsAllPassed = false;
                            }
                        }
                        //PDA Test の結果
                        PdaResult.Info.UnitID = device.UnitID;
                        // The stored PDA result object itself receives the unit ID and is added to
                        // the list; the code makes no copy of it.
                        results.Add(PdaResult);
                    }
                }
                else if (_lvpr[device.CH] != null)
                {
                    // Every other device has its report text in _lvpr, indexed by the device
                    // channel. The lines are parsed one at a time and sorted into the lists below
                    // according to their line type.
                    SystemCheckResult result = new SystemCheckResult();
                    List<SystemCheckResultItem> checkResultItems = new List<SystemCheckResultItem>();
                    WavelengthCheckData wavelengthCheckData = null;
                    // Items1 receives both WAVECHECKDATA1 lines and, when WaveCheck is set,
                    // ADVANCE lines; items2 receives only WAVECHECKDATA2 lines.
                    List<WavelengthCheckItem> wavelengthCheckItems1 = new List<WavelengthCheckItem>();
                    List<WavelengthCheckItem> wavelengthCheckItems2 = new List<WavelengthCheckItem>();
                    List<SystemCheckResultLogItem> maintenanceLogItems =
                        new List<SystemCheckResultLogItem>();
                    List<SystemCheckResultLogItem> operationLogItems =
                        new List<SystemCheckResultLogItem>();
                    List<SystemCheckResultLogItem> errorLogItems = new List<SystemCheckResultLogItem>();

                    for (int j = 0; j < _lvpr[device.CH].Count; j++)
                    {
                        VPReport.VPReportItem item = new VPReport.VPReportItem();
                        // ParseLine returns the line type and fills item; line types not listed
                        // below fall to default and are ignored.
                        switch (VPReport.ParseLine(_lvpr[device.CH].GetLine(j), out item))
                        {
                            case VPReport.DESCTYPE_NORMAL:

                                if ((reportType & FlagSystemCheckReportType.UnitCheck) == FlagSystemCheckReportType.UnitCheck)
                                {
                                    SystemCheckResultItem checkResultItem = new SystemCheckResultItem();
                                    checkResultItem.Key = item.Key;
                                    checkResultItem.Name = item.Name;
                                    checkResultItem.DateChecked = item.Date;
                                    checkResultItem.ResultValue = item.Value;
                                    checkResultItem.CriterionValue = item.Criterion;
                                    checkResultItem.Percentage = item.Percentage;
                                    checkResultItem.Result = item.Result;
                                    checkResultItems.Add(checkResultItem);
                                }
                                break;
                            // An ADVANCE line can be used twice: as a check item under Detail and
                            // as a wavelength item under WaveCheck.
                            case VPReport.DESCTYPE_ADVANCE:

                                if ((reportType & FlagSystemCheckReportType.Detail) == FlagSystemCheckReportType.Detail)
                                {
                                    SystemCheckResultItem checkResultItem = new SystemCheckResultItem();
                                    checkResultItem.Key = item.Key;
                                    checkResultItem.Name = item.Name;
                                    checkResultItem.DateChecked = item.Date;
                                    checkResultItem.ResultValue = item.Value;
                                    checkResultItem.CriterionValue = item.Criterion;
                                    checkResultItem.Percentage = item.Percentage;
                                    checkResultItem.Result = item.Result;
                                    checkResultItems.Add(checkResultItem);
                                }

                                if ((reportType & FlagSystemCheckReportType.WaveCheck) == FlagSystemCheckReportType.WaveCheck)
                                {
                                    WavelengthCheckItem wavelengthCheckItem = new WavelengthCheckItem();
                                    wavelengthCheckItem.Name = item.Name;
                                    wavelengthCheckItem.ResultValue = item.Value;
                                    wavelengthCheckItems1.Add(wavelengthCheckItem);
                                }
                                break;
                            // The unit info lines are kept whatever the report type flags are.
                            case VPReport.DESCTYPE_UNITNAME:
                                result.Info.Model = item.Value;
                                break;
                            case VPReport.DESCTYPE_LINKADRS:
                                result.Info.LinkAddress = item.Value;
                                break;
                            case VPReport.DESCTYPE_REPORTDATE:
                                // This date later feeds the summary date through checkdate.
                                result.Info.DateChecked = item.Value;
                                break;
                            case VPReport.DESCTYPE_SERIALNUMBER:
                                result.Info.SerialNumber = item.Value;
                                break;
                            case VPReport.DESCTYPE_ROMVERSION:
                                result.Info.ROMVersion = item.Value;
                                break;
                            case VPReport.DESCTYPE_MLOG:

                                // The three log kinds share the Log flag and differ only in the
                                // list they are added to.
                                if ((reportType & FlagSystemCheckReportType.Log) == FlagSystemCheckReportType.Log)
                                {
                                    SystemCheckResultLogItem maintenanceLogItem = new SystemCheckResultLogItem();
                                    maintenanceLogItem.Date = item.Date;
                                    maintenanceLogItem.Message = item.Value;
                                    maintenanceLogItems.Add(maintenanceLogItem);
                                }
                                break;
                            case VPReport.DESCTYPE_OLOG:

                                if ((reportType & FlagSystemCheckReportType.Log) == FlagSystemCheckReportType.Log)
                                {
                                    SystemCheckResultLogItem operationLogItem = new SystemCheckResultLogItem();
                                    operationLogItem.Date = item.Date;
                                    operationLogItem.Message = item.Value;
                                    operationLogItems.Add(operationLogItem);
                                }
                                break;
                            case VPReport.DESCTYPE_ELOG:

                                if ((reportType & FlagSystemCheckReportType.Log) == FlagSystemCheckReportType.Log)
                                {
                                    SystemCheckResultLogItem errorLogItem = new SystemCheckResultLogItem();
                                    errorLogItem.Date = item.Date;
                                    errorLogItem.Message = item.Value;
                                    errorLogItems.Add(errorLogItem);
                                }
                                break;
                            case VPReport.DESCTYPE_WAVECHECK:

                                if ((reportType & FlagSystemCheckReportType.WaveCheck) == FlagSystemCheckReportType.WaveCheck)
                                {
                                    // A WAVECHECK line adds a check item, so its result counts in
                                    // the pass check, and it also opens the wavelength data block,
                                    // with its Value as the title and its Criterion as the unit. A
                                    // later WAVECHECK line replaces the block, so only the last
                                    // one is kept.
                                    SystemCheckResultItem baseLineCorrItem = new SystemCheckResultItem();
                                    baseLineCorrItem.Key = item.Key;
                                    baseLineCorrItem.Name = item.Name;
                                    baseLineCorrItem.DateChecked = item.Date;
                                    baseLineCorrItem.Result = item.Result;
                                    checkResultItems.Add(baseLineCorrItem);
                                    wavelengthCheckData = new WavelengthCheckData();
                                    wavelengthCheckData.Title = item.Value;
                                    wavelengthCheckData.Unit = item.Criterion;
                                }
                                break;
                            case VPReport.DESCTYPE_WAVECHECKDATA1:

                                if ((reportType & FlagSystemCheckReportType.WaveCheck) == FlagSystemCheckReportType.WaveCheck)
                                {
                                    WavelengthCheckItem wavelengthCheckItem = new WavelengthCheckItem();
                                    wavelengthCheckItem.Name = item.Name;
                                    wavelengthCheckItem.ResultValue = item.Value;
                                    wavelengthCheckItems1.Add(wavelengthCheckItem);
                                }
                                break;
                            case VPReport.DESCTYPE_WAVECHECKDATA2:

                                if ((reportType & FlagSystemCheckReportType.WaveCheck) == FlagSystemCheckReportType.WaveCheck)
                                {
                                    WavelengthCheckItem wavelengthCheckItem = new WavelengthCheckItem();
                                    wavelengthCheckItem.Name = item.Name;
                                    wavelengthCheckItem.ResultValue = item.Value;
                                    wavelengthCheckItems2.Add(wavelengthCheckItem);
                                }
                                break;
                            default:
                                break;
                        }
                    }

                    //Update 最終日付
                    if (!string.IsNullOrEmpty(result.Info.DateChecked))
                    {
                        checkdate = result.Info.DateChecked;
                    }

                    //結果
                    if (checkResultItems.Count > 0)
                    {
                        // Items filtered out by the report type flags never reach this list, so
                        // they cannot make the summary fail.
                        foreach (SystemCheckResultItem item in checkResultItems)
                        {
                            if (VPReport.IsFailResult(item.Result))
                            {
                                //１つの項目が FAIL なら全体も FAIL
                                IsAllPassed = false;
                            }
                        }
                        result.CheckItems = checkResultItems.ToArray();
                    }

                    // The wavelength block is attached only when a WAVECHECK line was seen and at
                    // least one data item was collected; otherwise the collected data items are
                    // dropped.
                    if (wavelengthCheckData != null)
                    {
                        //ベースライン関係のデータ
                        if (wavelengthCheckItems1.Count > 0 || wavelengthCheckItems2.Count > 0)
                        {
                            // Only the ResultValue strings are passed to GetGraphBar. The loops
                            // below index the returned lists by item position, so each returned
                            // list must hold at least one entry per value.
                            List<string> srcValueList1 = new List<string>();
                            List<string> srcValueList2 = new List<string>();

                            foreach (WavelengthCheckItem item in wavelengthCheckItems1)
                            {
                                srcValueList1.Add(item.ResultValue);
                            }
                            foreach (WavelengthCheckItem item in wavelengthCheckItems2)
                            {
                                srcValueList2.Add(item.ResultValue);
                            }

                            //Graph の横棒分を作成
                            List<string> BarGraphList1 = VPReport.GetGraphBar(srcValueList1);
                            List<string> BarGraphList2 = VPReport.GetGraphBar(srcValueList2);
                            for (int j = 0; j < wavelengthCheckItems1.Count; j++)
                            {
                                wavelengthCheckItems1[j].Graph = BarGraphList1[j];
                            }
                            for (int j = 0; j < wavelengthCheckItems2.Count; j++)
                            {
                                wavelengthCheckItems2[j].Graph = BarGraphList2[j];
                            }
                            wavelengthCheckItems1.AddRange(wavelengthCheckItems2); //まとめておく
                            // The combined array holds all items1 entries first and then the
                            // items2 entries, each carrying its own bar.
                            wavelengthCheckData.WavelengthCheckItems = wavelengthCheckItems1.ToArray();
                            result.WavelengthCheckDataList = new WavelengthCheckData[] { wavelengthCheckData };
                        }
                    }
                    // Logs and check items are assigned only when their lists are non-empty; an
                    // empty list leaves the property as the result object was constructed.
                    if (maintenanceLogItems.Count > 0)
                    {
                        result.MaintenanceLog = maintenanceLogItems.ToArray();
                    }
                    if (operationLogItems.Count > 0)
                    {
                        result.OperationLog = operationLogItems.ToArray();
                    }
                    if (errorLogItems.Count > 0)
                    {
                        result.ErrorLog = errorLogItems.ToArray();
                    }

                    //Unit ID を記録しておく
                    result.Info.UnitID = device.UnitID;
                    results.Add(result);
                }
            }

             // The summary takes the system name from _lmon, the last date found, and PASS or FAIL
             // from the shared flag. For example, two devices that pass every item except one FAIL
             // item on the second device give RESULT_FAIL.
             systemCheckData.CheckSummary.SystemName = _lmon.SYSTEM_NAME;
             systemCheckData.CheckSummary.DateChecked = checkdate;
             systemCheckData.CheckSummary.Result = IsAllPassed ? SystemCheckSummary.RESULT_PASS : SystemCheckSummary.RESULT_FAIL;
            systemCheckData.CheckResults = results.ToArray();
            
            // The finished report replaces any earlier report stored in _systemCheck.
            _systemCheck.Result = systemCheckData;

            //_systemCheckLastXXX のデータをファイルから読み込まずに直接更新して保存する
            _systemCheckLastResult = systemCheckData.CheckSummary.Result;
            _systemCheckLastDateChecked = systemCheckData.CheckSummary.DateChecked;
            // Persists the values just set, so the saved last result matches this report.
            SaveSystemCheckLastResult();
        }

        #endregion

        #region Auto Purge

        /// <summary>
        /// Auto Purge スレッド プロシージャ
        /// </summary>
        private void AutoPurgeThreadProc()
        {
            // Holds the outcome of the last ProcessAutoPurge call, which is then passed to the
            // post phase.
            EnumAutoPurgeRunState state = EnumAutoPurgeRunState.None;
            // WaitAny returns the lowest index when several handles are signaled, so with the
            // cancel event at index 0 a pending cancel is handled before a start. The returned
            // index selects the branch below.
            WaitHandle[] eventHandles = new WaitHandle[] { _autoPurgeCancelEvent, _autoPurgeStartEvent };  //Cancelを優先

            while (true)
            {
                int ret;
                try
                {
                    ret = WaitHandle.WaitAny(eventHandles);
                }
                catch (Exception)
                {
                    // Any exception from the wait ends the thread procedure, after which no
                    // further start or cancel signal is processed.
                    return;
                }
                // Index 1 is the start event. A start is ignored while _autoPurge.State is Run.
                if (ret == 1)
                {
                    //Auto Purge実行中か
                    if (_autoPurge.State != EnumAutoPurgeRunState.Run)
                    {
                        // The started notice and the pre phase come before any device command.
                        // Every exit from this branch goes through DoPostAutoPurgePhase, with
                        // Error when setup or start returns a nonzero value.
                        NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_STARTED, null);
                        DoPreAutoPurgePhase();

                        if (SetupAutoPurge() != 0)
                        {
                            DoPostAutoPurgePhase(EnumAutoPurgeRunState.Error);
                            continue;
                        }

                        // Pauses 2 seconds between writing the purge parameters and sending the
                        // start commands.
                        Thread.Sleep(2000);
                        if (StartAutoPurge() != 0)
                        {
                            DoPostAutoPurgePhase(EnumAutoPurgeRunState.Error);
                            continue;
                        }

                        // Blocks this thread until all slots finish or are cancelled. Cancel
                        // requests made during the run are read inside ProcessAutoPurge, not by
                        // the outer wait.
                        state = ProcessAutoPurge();

                        DoPostAutoPurgePhase(state);
                    }
                }
                else if (ret == 0) //AutoPurgeCancel
                {
                    // A cancel with no run in progress has nothing to act on, so the queued line
                    // codes are discarded. Otherwise they would remain in the queue and be applied
                    // by the next run's ProcessAutoPurge.
                    Monitor.Enter(_autoPurgeCancelQueue);
                    try
                    {
                        while (_autoPurgeCancelQueue.Count > 0)
                        {
                            _autoPurgeCancelQueue.Dequeue();
                        }
                    }
                    finally
                    {
                        Monitor.Exit(_autoPurgeCancelQueue);
                    }
                    continue;
                }
            }
        }

        /// <summary>
        /// Auto Purge の設定処理
        /// </summary>
        private int SetupAutoPurge()
        {
            // Writes the purge times for each selected slot to the device and marks those slots
            // Wait, which StartAutoPurge later reads to decide what to start. Slots 0-3 are pump
            // lines, 4 is the sampler, 5 is InitConc and 6 is the final wait. Returns -1 when no
            // method is set or a line number is out of range, otherwise the first nonzero device
            // result; values written before a failure stay written.
            int functionRet = (int)NetCommErrorCode.OK;
            AutoPurgeMethodData autoPurgeMethod = _autoPurge.Method;
            if(autoPurgeMethod == null)
            {
                return -1;
            }

            // PurgeLine[i] holds a line number from 1 to 4, or 0 to skip. For example,
            // PurgeLine[2] = 3 sends PurgeTime[2] under the signal ID DPURG.C and marks slot 2
            // Wait.
            for(int i = 0; i < 4; i++)
            {
                if (autoPurgeMethod.PurgeLine[i] != 0)
                {
                    string signalID = string.Empty;
                       
                    //Line設定
                    switch (autoPurgeMethod.PurgeLine[i])
                    {
                        case 1:
                            signalID = "DPURG.A";
                            break;
                        case 2:
                            signalID = "DPURG.B";
                            break;
                        case 3:
                            signalID = "DPURG.C";
                            break;
                        case 4:
                            signalID = "DPURG.D";
                            break;
                        default:
                            // Any other nonzero value aborts the whole setup with -1.
                            return -1;
                    }
                    
                    //Purge Time 設定
                    lock (_cbmDevice)
                    {
                        // The lock serializes this command with any other code that locks
                        // _cbmDevice.
                        functionRet = _cbmCommand.Set(signalID, (float)autoPurgeMethod.PurgeTime[i]);
                    }
                    if (functionRet != 0)
                    {
                        return functionRet;
                    }

                    _autoPurge.Status.LineStatus[i] = EnumAutoPurgeStatus.Wait;//準備中   
                    _autoPurge.Status.LineProgress[i] = 0;
                }
                else
                {
                    //とばしたものはDoneだとみなす
                    if(_autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Done)
                    {
                        // A skipped slot keeps its status. Its progress is set to
                        // FLOWPROGRAM_START_INDEX only when the slot already reads Done.
                        _autoPurge.Status.LineProgress[i] = FLOWPROGRAM_START_INDEX;
                    }
                }
            }

            //サンプラーパージON
            if(autoPurgeMethod.PurgeSampler)
            { 
                // The sampler writes depend on RNSTYPE. With 2, three times go to PRGTR0, PRGTR1
                // and PRGTR2 from SamplerPurgeTime entries 3, 1 and 2, and sampler slots 0-2 are
                // marked Wait, plus slot 3 only when RNSDSOL is 0. Otherwise entries 3 and 0 go to
                // PRGTRP and PRGTML, and sampler slots 0 and 3 are marked Wait.
                if(_ltbl.Par2.RNSTYPE == 2)
                {
                    lock (_cbmDevice)
                    {
                        functionRet = _cbmCommand.Set("PRGTR0", (float)autoPurgeMethod.SamplerPurgeTime[3]);
                    }
                    if (functionRet != 0)
                    {
                        return functionRet;
                    }
                    lock (_cbmDevice)
                    {
                        functionRet = _cbmCommand.Set("PRGTR1", (float)autoPurgeMethod.SamplerPurgeTime[1]);
                    }
                    if (functionRet != 0)
                    {
                        return functionRet;
                    }
                    lock (_cbmDevice)
                    {
                        functionRet = _cbmCommand.Set("PRGTR2", (float)autoPurgeMethod.SamplerPurgeTime[2]);
                    }
                    if (functionRet != 0)
                    {
                        return functionRet;
                    }
                    _autoPurge.Status.SamplerStatus[0] = EnumAutoPurgeStatus.Wait;//準備中
                    _autoPurge.Status.SamplerStatus[1] = EnumAutoPurgeStatus.Wait;//準備中
                    _autoPurge.Status.SamplerStatus[2] = EnumAutoPurgeStatus.Wait;//準備中
                    if(_ltbl.Par2.RNSDSOL == 0)
                    {
                        _autoPurge.Status.SamplerStatus[3] = EnumAutoPurgeStatus.Wait;//準備中
                    }  
                }
                else
                {
                    lock (_cbmDevice)
                    { 
                        functionRet = _cbmCommand.Set("PRGTRP", (float)autoPurgeMethod.SamplerPurgeTime[3]);
                    }
                    if (functionRet != 0)
                    {
                        return functionRet;
                    }
                    lock (_cbmDevice)
                    {
                        functionRet = _cbmCommand.Set("PRGTML", (float)autoPurgeMethod.SamplerPurgeTime[0]);
                    }
                    if (functionRet != 0)
                    {
                        return functionRet;
                    }
                    _autoPurge.Status.SamplerStatus[0] = EnumAutoPurgeStatus.Wait;//準備中
                    _autoPurge.Status.SamplerStatus[3] = EnumAutoPurgeStatus.Wait;//準備中
                }
                // Both sampler branches mark line slot 4 Wait, which StartAutoPurge uses to start
                // the sampler purge.
                _autoPurge.Status.LineStatus[4] = EnumAutoPurgeStatus.Wait;//準備中
                _autoPurge.Status.LineProgress[4] = 0;
            }

            //InitConc
            if (autoPurgeMethod.InitConc)
            {
                lock (_cbmDevice)
                {
                    // InitConcTime is written under DPURG.I, and slot 5 is marked Wait for
                    // StartAutoPurge.
                    functionRet = _cbmCommand.Set("DPURG.I", (float)autoPurgeMethod.InitConcTime);
                }
                if (functionRet != 0)
                {
                    return functionRet;
                }
                _autoPurge.Status.LineStatus[5] = EnumAutoPurgeStatus.Wait;//準備中
                _autoPurge.Status.LineProgress[5] = 0;
            }

            //Wait
            if(autoPurgeMethod.WaitTime > 0)
            {
                // A positive WaitTime marks slot 6 Wait, which makes ProcessAutoPurge run the
                // timed flow phase. With 0 or less, only the slot's progress is set and its status
                // is left as it was.
                _autoPurge.Status.LineStatus[6] = EnumAutoPurgeStatus.Wait;
                _autoPurge.Status.LineProgress[6] = 0;
            }
            else
            {
                _autoPurge.Status.LineProgress[6] = FLOWPROGRAM_START_INDEX;
            }

            // This holds OK here, since every failing write has already returned.
            return functionRet;
        }

        /// <summary>
        /// Auto Purge 実行開始
        /// </summary>
        private int StartAutoPurge()
        {
            // Sends the start commands for the slots that SetupAutoPurge marked Wait, so it must
            // run after a successful setup; slot 6 is started in ProcessAutoPurge, not here.
            // Returns -1 with no method, otherwise the first nonzero device result, and slots
            // started before that failure are left running.
            int functionRet = (int)NetCommErrorCode.OK;
            AutoPurgeMethodData autoPurgeMethod = _autoPurge.Method;
            if (autoPurgeMethod == null)
            {
                return -1;
            }

            //Pump Line
            for (int i = 0; i < 4; i++)
            {
                // Each waiting pump slot is started by writing its line number to PPURGE. For
                // example, slot 0 with PurgeLine[0] = 2 sends 2.0.
                if(_autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Wait)
                {
                    lock (_cbmDevice)
                    {
                        functionRet = _cbmCommand.Set("PPURGE", (float)autoPurgeMethod.PurgeLine[i]);
                    }
                    if (functionRet != 0)
                    {
                        return functionRet;

                    }
                }
            }

            //Sampler Line
            if(_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Wait)
            {
                lock (_cbmDevice)
                {
                    // The sampler slot is started with an Exec command rather than a Set.
                    functionRet = _cbmCommand.Exec("SIL.APG");
                }
                if (functionRet != 0)
                {
                    return functionRet;
                }
            }

            //Init Conc
            if(_autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Wait)
            {
                lock (_cbmDevice)
                {
                    // InitConc is started by writing 1.0 to INICONC.
                    functionRet = _cbmCommand.Set("INICONC", 1.0F);
                }
                if (functionRet != 0)
                {
                    return functionRet;
                }
            }            
            
            return functionRet;
        }

        /// <summary>
        /// Auto Purgeの実行
        /// </summary>
        private EnumAutoPurgeRunState ProcessAutoPurge()
        {
            // Runs the purge to completion on the auto purge thread. It polls status and applies
            // cancel requests until UpdateAutoPurgeStatus reports nothing left, then runs the
            // timed flow phase for slot 6, restores the flows and sets the pump and oven. Returns
            // Done if any slot finished, Cancel if none did, and Error on an exception in the
            // first loop or when the pump could not be switched on.
            AutoPurgeMethodData autoPurgeMethod = _autoPurge.Method;
            // Set only by an ALL_LINE or WARMUP cancel during the timed phase; it decides whether
            // slot 6 ends as Cancel or Done.
            bool IsCancelSelectFlow = false;
            while(true)
            {
                //EnumAutoPurgeStatus.PrepareまたはEnumAutoPurgeStatus.Runningになっているものが
                //1つでもあったらなんか処理を行う。全てDoneまたはPassがついていたらtrueを返す

                if (!UpdateAutoPurgeStatus())
                {
                    //マメに更新する
                    break;
                }
                
                try
                {
                    // The 500 ms timeout sets the polling rate, so status is refreshed about twice
                    // a second when no cancel arrives.
                    if (_autoPurgeCancelEvent.WaitOne(500))
                    {
                        // Line codes are copied out under the queue lock and cancelled after the
                        // lock is released, so the device commands in DoCancelAutoPurge never run
                        // while the queue is held.
                        List<int> cancelLine = new List<int>();
                        //取り出していなかったらFIFODに残っているので精査する
                        Monitor.Enter(_autoPurgeCancelQueue);
                        try
                        {
                            while (_autoPurgeCancelQueue.Count > 0)
                            {
                                cancelLine.Add(_autoPurgeCancelQueue.Dequeue());
                            }
                        }
                        finally
                        {
                            Monitor.Exit(_autoPurgeCancelQueue);
                        }
                        foreach (int line in cancelLine)
                        {
                            // Each queued code is handled in arrival order, and the results of
                            // DoCancelAutoPurge are not checked.
                            DoCancelAutoPurge(line);
                        }
                    }
                }
                catch (Exception)
                {
                    // An exception from the wait or from a cancel ends the run as Error; no other
                    // slots are cancelled here.
                    return EnumAutoPurgeRunState.Error;
                }
            }
            // Slot 6 is Wait only when SetupAutoPurge found a positive WaitTime and no cancel has
            // changed it, since CancelAllLine turns Wait into Cancel.
            if (_autoPurge.Status.LineStatus[6] == EnumAutoPurgeStatus.Wait)
            {
                //WaitTimeの時間、流す
                //いきなり終わられると困るのでなんか待つ
                Thread.Sleep(2000);
                // Masking with int.MaxValue keeps the tick count non-negative, and the elapsed
                // time calculation below relies on that.
                _autoPurge.CurrentStartTime = Environment.TickCount & int.MaxValue;
                _autoPurge.CurrentElapsedTime = 0;
                _autoPurge.Status.LineStatus[6] = EnumAutoPurgeStatus.Purging;

                //Methodで指定されている値にFlowを書き換える
                //PumpONのは一見不要に思えるが、一応付けてある(雰囲気)
                bool wasPumpOn = PumpOn;

                // wasPumpOn, read just above, records the pump state before this phase, so
                // afterwards the pump is switched off only if it was off before.
                int functionRet = (int)NetCommErrorCode.OK;
                // The method's flow values are written for A to D and mirrored to T.FLOW through
                // T.FLOW4. The results of these writes are not checked; only the result of
                // SetPumpOn decides whether the timed loop runs.
                lock (_cbmDevice)
                {
                    _cbmCommand.Set("A.FLOW", (float)autoPurgeMethod.Flow);
                    _cbmCommand.Set("B.FLOW", (float)autoPurgeMethod.FlowB);
                    _cbmCommand.Set("C.FLOW", (float)autoPurgeMethod.FlowC);
                    _cbmCommand.Set("D.FLOW", (float)autoPurgeMethod.FlowD);
                    _cbmCommand.Set("T.FLOW", (float)autoPurgeMethod.Flow);
                    _cbmCommand.Set("T.FLOW2", (float)autoPurgeMethod.FlowB);
                    _cbmCommand.Set("T.FLOW3", (float)autoPurgeMethod.FlowC);
                    _cbmCommand.Set("T.FLOW4", (float)autoPurgeMethod.FlowD);
                }
                functionRet = SetPumpOn(true);

                // If the pump fails to start, the timed loop is skipped, but the flows are still
                // restored before Error is returned.
                if (functionRet == (int)NetCommErrorCode.OK)
                {
                    //final
                    while (true)
                    {
                        // In this phase only ALL_LINE and WARMUP codes stop the wait; any other
                        // queued codes are removed from the queue and dropped without a cancel
                        // action.
                        if (_autoPurgeCancelEvent.WaitOne(500))
                        {
                            List<int> cancelLine = new List<int>();
                            //取り出していなかったらFIFODに残っているので精査する
                            Monitor.Enter(_autoPurgeCancelQueue);
                            try
                            {
                                while (_autoPurgeCancelQueue.Count > 0)
                                {
                                    cancelLine.Add(_autoPurgeCancelQueue.Dequeue());
                                }
                            }
                            finally
                            {
                                Monitor.Exit(_autoPurgeCancelQueue);
                            }

                            foreach (int line in cancelLine)
                            {
                                //Cancel stop
                                if (line == AutoPurgeLine.ALL_LINE || line == AutoPurgeLine.WARMUP)
                                {
                                    IsCancelSelectFlow = true;
                                    break;
                                }
                            }

                            if (IsCancelSelectFlow)
                            {
                                break;
                            }
                            // Goes back to waiting, skipping the time check for this pass only.
                            continue;
                        }

                        //WaitTmeの時間に達したら終了
                        int currTime = Environment.TickCount & int.MaxValue;
                        // Computes the elapsed milliseconds since the start, allowing for the
                        // masked tick count passing int.MaxValue back to 0. For example, start =
                        // int.MaxValue - 100 and current = 50 give int.MaxValue - (int.MaxValue -
                        // 100) + 50 = 150.
                        int diff = 0;
                        if (currTime > _autoPurge.CurrentStartTime)
                        {
                            diff = currTime - _autoPurge.CurrentStartTime;
                        }
                        else
                        {
                            diff = int.MaxValue - _autoPurge.CurrentStartTime + currTime;
                        }

                        // WaitTime is in minutes; for example, 5 gives 5 * 60 * 1000 = 300000 ms.
                        if (diff >= autoPurgeMethod.WaitTime * 60 * 1000)
                        {
                            break;
                        }
                        // The elapsed time is published before each status refresh, roughly every
                        // 500 ms.
                        _autoPurge.CurrentElapsedTime = diff;
                        UpdateAutoPurgeStatus();
                    }
                }

                //流れ戻る
                if (!wasPumpOn && !_autoPurge.Method.PumpOnAfterPurge)
                {
                    // The pump is switched off only when it was off before the phase and the
                    // method does not ask for it to stay on.
                    SetPumpOn(false);
                }

                lock (_cbmDevice)
                { 
                    // Flows are restored from _lpar entries 0 to 4, 132, 196 and 197, paired one
                    // to one with the signals written before the timed phase.
                    _cbmCommand.Set("A.FLOW", _lpar.GetValue(0));
                    _cbmCommand.Set("B.FLOW", _lpar.GetValue(1));
                    _cbmCommand.Set("C.FLOW", _lpar.GetValue(2));
                    _cbmCommand.Set("D.FLOW", _lpar.GetValue(3));
                    _cbmCommand.Set("T.FLOW", _lpar.GetValue(4));
                    _cbmCommand.Set("T.FLOW2", _lpar.GetValue(132));
                    _cbmCommand.Set("T.FLOW3", _lpar.GetValue(196));
                    _cbmCommand.Set("T.FLOW4", _lpar.GetValue(197));
                }

                // Slot 6 becomes Cancel after a stop request and Done otherwise.
                if (IsCancelSelectFlow)
                {
                    _autoPurge.Status.LineStatus[6] = EnumAutoPurgeStatus.Cancel;
                }
                else
                {
                    _autoPurge.Status.LineStatus[6] = EnumAutoPurgeStatus.Done;
                }
                if (functionRet != (int)NetCommErrorCode.OK)
                {
                    return EnumAutoPurgeRunState.Error;
                }
            }

            // A final refresh before the slot states are read.
            UpdateAutoPurgeStatus();

            // The run counts as done if any slot is Done, even when others were cancelled; the
            // after-purge pump and oven steps run either way.
            bool IsPass = false;
            for(int i = 0; i < 7; i++)
            {
                if(_autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Done)
                {
                    //完了が一カ所でもあったら完了
                    IsPass = true;
                    break;
                }
            }


            if (_autoPurge.Method.PumpOnAfterPurge)
            {
                SetPumpOn(true);
            }

            if (_autoPurge.Method.OvenOnAfterPurge)
            {
                SetOvenOn(true);
            }

            // For example, slot 0 Done with slots 1 and 6 Cancel still gives Done; Cancel is
            // returned only when none of the seven slots reads Done.
            if (IsPass)
            {
                return EnumAutoPurgeRunState.Done;
            }
            return EnumAutoPurgeRunState.Cancel;

        }


        /// <summary>
        /// 通知を上げる
        /// </summary>
        private int DoCancelAutoPurge(int line)
        {
            // Applies one queued cancel code and returns the result of the line cancel. Every
            // recognized code other than WARMUP also cancels the warm up, even when the line
            // cancel fails, and unknown codes do nothing and return OK.
            int functionRet = (int)NetCommErrorCode.OK;
            switch (line)
            {
                case AutoPurgeLine.ALL_LINE:
                    functionRet = CancelAllLine();
                    CancelWarmUp();
                    break;
                case AutoPurgeLine.AS_SKIP:
                    // For AS_SKIP, the notice and the SILSKIP command are both issued under the
                    // device lock.
                    lock (_cbmDevice)
                    {
                        NotifySamplerLineSkip();
                        functionRet = _cbmCommand.Exec("SILSKIP");
                    }
                    CancelWarmUp();
                    break;
                case AutoPurgeLine.LINE1:
                case AutoPurgeLine.LINE2:
                case AutoPurgeLine.LINE3:
                case AutoPurgeLine.LINE4:
                    // The line code itself is passed on, and CancelPumpLine uses it as the slot
                    // index.
                    functionRet = CancelPumpLine(line);
                    CancelWarmUp();
                    break;
                case AutoPurgeLine.SAMPLER:
                    functionRet = CancelSamplerLine(line);
                    CancelWarmUp();
                    break;
                case AutoPurgeLine.INITCONC:
                    functionRet = CancelInitConc();
                    CancelWarmUp();
                    break;
                case AutoPurgeLine.WARMUP:
                    CancelWarmUp();
                    break;
                default:
                    break;

            }

            return functionRet;
        }

        /// <summary>
        /// [Stop] ボタンを押した際、とりあえず計測できる状態に移行する。
        /// ログデータ等は書かない
        /// </summary>
        private int CancelAllLine()
        {
            // Writes 0 to PPURGE and, only if that succeeds, turns every Wait or Purging slot
            // among the seven line slots and four sampler slots into Cancel, while Done slots keep
            // their state. The canceled-all notice is sent whether or not the write succeeded, and
            // the result of the write is returned.
            int functionRet = (int)NetCommErrorCode.OK;
            lock (_cbmDevice)
            {
                functionRet = _cbmCommand.Set("PPURGE", (float)0);
            }
            if (functionRet == (int)NetCommErrorCode.OK)
            {
                //Canceledに変更する
                for (int i = 0; i < 7; i++)
                {
                    if (_autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Wait || _autoPurge.Status.LineStatus[i] == EnumAutoPurgeStatus.Purging)
                    {
                        _autoPurge.Status.LineStatus[i] = EnumAutoPurgeStatus.Cancel;
                    }
                }

                for (int i = 0; i < 4; i++)
                {
                    if (_autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Wait || _autoPurge.Status.SamplerStatus[i] == EnumAutoPurgeStatus.Purging)
                    {
                        _autoPurge.Status.SamplerStatus[i] = EnumAutoPurgeStatus.Cancel;
                    }
                }
            }

            NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_CANCELED_ALL, null);

            return functionRet;
        }

        /// <summary>
        /// Pump のキャンル
        /// </summary>
        private int CancelPumpLine(int line)
        {
            // Cancels one pump slot only while it is Wait or Purging; otherwise nothing is sent
            // and OK is returned. line indexes LineStatus and Method.PurgeLine directly, and the
            // PPURGE write that started the line is sent again with that line's number.
            int functionRet = (int)NetCommErrorCode.OK;
            if (_autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Wait || _autoPurge.Status.LineStatus[line] == EnumAutoPurgeStatus.Purging)
            {
                lock (_cbmDevice)
                {
                    functionRet = _cbmCommand.Set("PPURGE", (float)_autoPurge.Method.PurgeLine[line]);
                }
                if (functionRet == (int)NetCommErrorCode.OK)
                {
                    // The slot turns Cancel only when the device accepted the write.
                    _autoPurge.Status.LineStatus[line] = EnumAutoPurgeStatus.Cancel;
                }

                // The per-line notice is sent whether or not the write succeeded.
                switch (line)
                {
                    case AutoPurgeLine.LINE1:
                        NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_CANCELED_1ST_LINE, null);
                        break;
                    case AutoPurgeLine.LINE2:
                        NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_CANCELED_2ND_LINE, null);
                        break;
                    case AutoPurgeLine.LINE3:
                        NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_CANCELED_3RD_LINE, null);
                        break;
                    case AutoPurgeLine.LINE4:
                        NotifyCbmError(CbmError.ERRORCODE_AUTOPURGE_CANCELED_4TH_LINE, null);
                        break;
                    default:
                        break;
                }
            }
            return functionRet;
        }
        #endregion
    }
}
