/*
 * Forwards LC, detector and setup requests from callers to the CBM controller, and keeps the
 * connection's local configuration in step with them. Most device calls take a lock on _cbmDevice,
 * so a command or file transfer runs alone on the shared device. A device call counts as
 * successful only when it returns 0. Table and parameter transfers follow one pattern: open a
 * named controller file for writing, write the serialized bytes, close it, and on success call the
 * matching Upload or Download routine. System check and auto purge calls do not run the work
 * themselves: they check the state, set up the shared job object and signal an event, so a true
 * result means the request was queued.
 */
using Calvetix.BELRARO.CBM20A.CbmNet;
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
    public partial class CommunicationEngine : ICbmConnection
    {
        #region LCコマンド
        /// <summary>
        /// Rinseコマンドを実行する
        /// </summary>
        /// <remarks>返却値は動作開始時に受理しているかどうかの戻り値であり、動作の完了を示すものではない</remarks>
        /// <returns>
        /// true=受理されている、false=受理されていない</returns>
        public bool Rinse()
        {
            // A disconnected or key-locked system refuses the command before anything is sent, so
            // false here also covers "not attempted".
            if (!Connected) return false;
            if (KeyLock) return false;

            int ret = 0;
            // The lock stops this command from interleaving with other commands or file transfers
            // on the same device.
            lock (_cbmDevice)
                ret = _cbmCommand.Exec("RINSE");
            return ret == 0;
        }
        /// <summary>
        /// パージコマンドを実行する
        /// </summary>
        /// <remarks>返却値は動作開始時に受理しているかどうかの戻り値であり、動作の完了を示すものではない</remarks>
        /// <returns>
        /// true=受理されている、false=受理されていない</returns>
        public bool Purge()
        {
            if (!Connected) return false;
            if (KeyLock) return false;

            int ret = 0;
            lock (_cbmDevice)
                ret = _cbmCommand.Exec("SIL.APG");
            return ret == 0;
        }
        /// <summary>
        /// STOPコマンドを実行する
        /// </summary>
        /// <remarks>返却値は動作開始時に受理しているかどうかの戻り値であり、動作の完了を示すものではない</remarks>
        /// <returns>
        /// true=受理されている、false=受理されていない</returns>
        public bool LCStop()
        {
            // Same guard-lock-Exec pattern as Rinse and Purge, but it also resets the monitor's
            // wait count after sending.
            if (!Connected) return false;
            if (KeyLock) return false;

            int ret = 0;
            lock (_cbmDevice)
                ret = _cbmCommand.Exec("STOP");
            // Set after the Exec whatever its result, so the wait count becomes 2 even when STOP
            // was refused.
            _lmon.WaitCount = 2;
            return ret == 0;
        }
        #endregion

        #region Detector command
        /// <summary>
        /// Port 0 selects detector A and port 1 detector B; any other port returns false without
        /// sending a command.
        /// </summary>
        public bool DetZero(int port)
        {
            if (!Connected) return false;
            if (KeyLock) return false;

            string cmd = string.Empty;
            switch (port)
            {
                case 0: cmd = "AZERO"; break;
                case 1: cmd = "BZERO"; break;
                default: return false;
            }
            int result = 0;
            lock (_cbmDevice)
                result = _cbmCommand.Exec(cmd);
            return result == 0;
        }
        /// <summary>
        /// Ports 0 and 1 map to the 1-based OPZERO arguments 1 and 2; other ports are refused
        /// without contacting the device.
        /// </summary>
        public bool ADZero(int port)
        {
            if (!Connected) return false;
            if (KeyLock) return false;

            string cmd = string.Empty;
            switch (port)
            {
                case 0: cmd = "OPZERO=1"; break;
                case 1: cmd = "OPZERO=2"; break;
                default: return false;
            }
            int result = 0;
            lock (_cbmDevice)
                result = _cbmCommand.Exec(cmd);
            return result == 0;
        }
        /// <summary>
        /// Mirrors ADZero with the OPFREE command, using the same 0→1 and 1→2 port mapping.
        /// </summary>
        public bool ADFree(int port)
        {
            if (!Connected) return false;
            if (KeyLock) return false;

            string cmd = string.Empty;
            switch (port)
            {
                case 0: cmd = "OPFREE=1"; break;
                case 1: cmd = "OPFREE=2"; break;
                default: return false;
            }
            int result = 0;
            lock (_cbmDevice)
                result = _cbmCommand.Exec(cmd);
            return result == 0;
        }
        #endregion

        #region 接続/切断
        /// <summary>
        /// CBMと接続する
        /// </summary>
        /// <returns>
        /// true=接続により読みだされた値、false=接続失敗
        /// </returns>
        public bool ConnectInstrument()
        {
            // Always reports success; no device work happens here.
            return true;
        }
        /// <summary>
        /// CBMとの接続を切断する
        /// </summary>
        /// <returns>
        /// true=切断, false=切断失敗
        /// </returns>
        public Boolean DisconnectInstrument()
        {
            // Disconnect is refused only while the key lock is on; otherwise it reports success
            // without touching the device.
            if (KeyLock) return false;

            return true;
        }
        #endregion

        #region ラックテーブルの反映/フローパスプログラム(事前)テーブルの反映
        /// <summary>
        /// ラックテーブルを反映する
        /// </summary>
        /// <param name="rackdefList">ラックテーブルDLLクラスリスト</param>
        /// <returns>
        /// true=動作受理, false=動作拒否
        /// </returns>
        public Boolean SetRckInf(List<RckDef> rackdefList)
        {
            // Guarded by IsBusy rather than KeyLock, so a table can be sent while key-locked but
            // not while the system is busy.
            if (!Connected) return false;
            if (IsBusy) return false;
            int ret;
            lock (_cbmDevice)
            {
                // Open, Write and Close run inside one lock so no other command can reach the
                // device in the middle of the file transfer.
                ret = _cbmFile.Open("lrck.", 'W');
                if (ret == 0)
                {
                    byte[] data = LRCK.CreateFile(rackdefList);
                    int size;
                    // ret now holds the write result, so a failed write makes the method return
                    // false even though the open succeeded; the byte count written is not checked.
                    ret = _cbmFile.Write(data, 0, data.Length, out size);
                    // Close runs whenever Open succeeded, including after a failed write, so the
                    // file handle is released on both paths.
                    _cbmFile.Close();
                }
            }
            // The upload runs outside the device lock and only after a fully successful write.
            if (ret == 0) UploadRckInf();
            return ret == 0;
        }
        /// <param name="eluCnf">flow pathプログラムDLLクラスリスト</param>
        /// <summary>
        /// flow pathプログラムを反映する
        /// </summary>
        /// <returns>
        /// true=動作受理, false=動作拒否
        /// </returns>
        public Boolean SetEluCnf(LELU eluCnf)
        {
            // Same transfer pattern as SetRckInf, but the bytes come from the LELU object itself
            // and go to the "lelu." file.
            if (!Connected) return false;
            if (IsBusy) return false;
            int ret;
            lock (_cbmDevice)
            {
                ret = _cbmFile.Open("lelu.", 'W');
                if (ret == 0)
                {
                    byte[] data = eluCnf.ToByteArray();
                    int size;
                    ret = _cbmFile.Write(data, 0, data.Length, out size);
                    _cbmFile.Close();
                }
            }
            if (ret == 0) UploadEluCnf();
            return ret == 0;
        }
        public ITraceDataBuffer GetDataBuffer(int chNo)
        {
            // chNo indexes _dataBuffer directly with no range check.
            return _dataBuffer[chNo];
        }
        public ITraceDataBuffer GetStLogBuffer(int index)
        {
            return _stLogBuffer.GetADBuf(index);
        }
        public IMonitorTraceDataBuffer GetMonitorDataBuffer(int index)
        {
            return _monitorDataBuffer.GetMDBuf(index);
        }

        public void SetEnvPar(LENV envPar)
        {
            // Only stores the value; nothing is sent to the device here.
            this._envPar = envPar;
        }
        public void SetSilPar(List<SilPar> paramList)
        {
            // With the device closed the call returns silently and the parameters are not merged.
            if (!this._cbmDevice.Opened) return;
            // An overlap ID other than 0xFFFF means an overlap is active, and it is cancelled
            // before the new parameters are downloaded.
            if (this._overlapID != 0xFFFF) this.CancelOverlap();
            // Each entry is merged into the cached _silPar, so later entries with the same key
            // overwrite earlier ones before the single download.
            foreach (SilPar param in paramList) this._silPar.SetSilPar(param);
            this.DownloadSilPar();
        }
        public void SetSilTbl(SilTbl silTbl)
        {
            this._silTbl = silTbl;
        }
        public void SetOvlPar(List<SilPar> paramList)
        {
            // Same merge-and-download path as SetSilPar, but any active overlap is left running.
            if (!this._cbmDevice.Opened) return;
            foreach (SilPar param in paramList) this._silPar.SetSilPar(param);
            this.DownloadSilPar();
        }
        public void SetOvlTbl(SilTbl ovlTbl)
        {
            this._ovlTbl = ovlTbl;
        }
        public void SetPreProg(LPRP[] program)
        {
            // Copies exactly 20 entries, so an array shorter than 20 throws
            // IndexOutOfRangeException; extra entries are ignored.
            for (int i = 0; i < 20; i++) this._lprp[i] = program[i];
        }
        public void SetWaitRack(int rackNo, int rackCode)
        {
            // Any earlier wait is cleared first, so at most one rack wait is set up at a time.
            this.ClearWaitRack();
            this._waitRackNo = rackNo;
            this._waitRackCode = rackCode;
            // The new rack is always stored, but waiting starts only while WaitRack is true.
            if (this.WaitRack) this.StartWaitRack();
        }
        public void EnableAutoZero(int port, bool enable=true)
        {
            // Only ports 0 and 1 are handled; other ports change nothing.
            switch (port)
            {
                case 0: this._autoZero1 = enable; break;
                case 1: this._autoZero2 = enable; break;
            }
        }
        public void SetupBuffering(int chNo, bool bufUse, int smpRate, int endTime)
        {
            _bufUse[chNo] = bufUse;
            _smpRate[chNo] = smpRate;
            _acqEndTime[chNo] = endTime;
        }
        /// <summary>
        /// Slot 6 of _bufUse follows the status log buffer, so it is recomputed from the log's
        /// aggregate BufUse after each change.
        /// </summary>
        public void SetupStatusLog(int index, bool bufUse)
        {
            _stLogBuffer.EnableADBuf(index, bufUse);
            _bufUse[6] = _stLogBuffer.BufUse;
        }
        public void SetupMonitorBuffering(int index, bool bufUse)
        {
            _monitorDataBuffer.EnableMDBuf(index, bufUse);
        }
        /// <summary>
        /// Registers a component in _componentConfig and returns its configuration number, or -1
        /// when the slot is already taken, the pump mode forbids it or the type is not handled.
        /// unitID must hold one entry per pump claimed.
        /// </summary>
        public int ConnectModule(EnumComponentID type, int port, string[] unitID)
        {
            int cnfNo = -1;
            switch (type)
            {
                case EnumComponentID.SysController0:
                    if (_componentConfig.Syscon.UseFlag) break;
                    _componentConfig.Syscon.UseFlag = true;
                    _componentConfig.Syscon.UnitID = unitID[0];
                    cnfNo = 0;
                    break;
                case EnumComponentID.Pump0:
                    // A single pump is refused once the pumps are in Unify_3Line mode.
                    if (this._pumpMode == PumpMode.Unify_3Line) break;
                    if (_componentConfig.Pump(port).UseFlag) break;
                    _componentConfig.Pump(port).UseFlag = true;
                    _componentConfig.Pump(port).UnitID = unitID[0];
                    cnfNo = CNFNO.PUMP(port);
                    break;
                case EnumComponentID.Pump1:
                    // A dual pump on port 0 claims pumps 0 and 1 together, taking unitID[0] and
                    // unitID[1]. Example: with all pumps free, ConnectModule(Pump1, 0, ids) marks
                    // pumps 0 and 1 used, sets Dual and returns CNFNO.PUMP(0).
                    if (port == 0 && !_componentConfig.Pump(0).UseFlag && !_componentConfig.Pump(1).UseFlag)
                    {
                        _componentConfig.Pump(0).UseFlag = true;
                        _componentConfig.Pump(0).UnitID = unitID[0];
                        _componentConfig.Pump(1).UseFlag = true;
                        _componentConfig.Pump(1).UnitID = unitID[1];
                        if (this._pumpMode != PumpMode.Unify_3Line)
                            this._pumpMode = PumpMode.Dual;
                        cnfNo = CNFNO.PUMP(port);
                        break;
                    }
                    // A second pair on port 2 claims pumps 2 and 3 if they are free, and only when
                    // a Dual pair is already set up or pumps 0 and 1 are both free. The mode then
                    // becomes Unify_3Line, which later blocks Pump0 registrations.
                    if (port == 2 && !_componentConfig.Pump(2).UseFlag && !_componentConfig.Pump(3).UseFlag &&
                        (this._pumpMode == PumpMode.Dual || (!_componentConfig.Pump(0).UseFlag && !_componentConfig.Pump(1).UseFlag)))
                    {
                        _componentConfig.Pump(2).UseFlag = true;
                        _componentConfig.Pump(2).UnitID = unitID[0];
                        _componentConfig.Pump(3).UseFlag = true;
                        _componentConfig.Pump(3).UnitID = unitID[1];
                        this._pumpMode = PumpMode.Unify_3Line;
                        cnfNo = CNFNO.PUMP(port);
                        break;
                    }
                    // Any other port, or a slot already taken, leaves cnfNo at -1.
                    break;
                case EnumComponentID.Pump2:
                    // A triple pump is accepted only on port 0 with pumps 0, 1 and 2 all free; it
                    // takes three unit IDs and sets Triple mode.
                    if (port == 0 && !_componentConfig.Pump(0).UseFlag && !_componentConfig.Pump(1).UseFlag && !_componentConfig.Pump(2).UseFlag)
                    {
                        _componentConfig.Pump(0).UseFlag = true;
                        _componentConfig.Pump(0).UnitID = unitID[0];
                        _componentConfig.Pump(1).UseFlag = true;
                        _componentConfig.Pump(1).UnitID = unitID[1];
                        _componentConfig.Pump(2).UseFlag = true;
                        _componentConfig.Pump(2).UnitID = unitID[2];
                        this._pumpMode = PumpMode.Triple;
                        cnfNo = CNFNO.PUMP(port);
                    }
                    break;
                case EnumComponentID.Pump3:
                    // Accepted only when the mode is already Upper and pump 0 is free; the mode
                    // then moves to UpperAndLower.
                    if (this._pumpMode == PumpMode.Upper && port == 0 && !_componentConfig.Pump(0).UseFlag)
                    {
                        _componentConfig.Pump(0).UseFlag = true;
                        _componentConfig.Pump(0).UnitID = unitID[0];
                        this._pumpMode = PumpMode.UpperAndLower;
                        cnfNo = CNFNO.PUMP(port);
                    }
                    break;
                case EnumComponentID.Autosampler0:
                    if (_componentConfig.Sampler.UseFlag) break;
                    _componentConfig.Sampler.UseFlag = true;
                    _componentConfig.Sampler.UnitID = unitID[0];
                    cnfNo = 9;
                    break;
                case EnumComponentID.Oven:
                    if (_componentConfig.Oven(port).UseFlag) break;
                    _componentConfig.Oven(port).UseFlag = true;
                    _componentConfig.Oven(port).UnitID = unitID[0];
                    cnfNo = CNFNO.CTO(port);
                    break;
                case EnumComponentID.Detector:
                // Both detector IDs share one path, keyed only by port.
                case EnumComponentID.Detector1:
                    if (_componentConfig.Detector(port).UseFlag) break;
                    _componentConfig.Detector(port).UseFlag = true;
                    _componentConfig.Detector(port).UnitID = unitID[0];
                    cnfNo = CNFNO.DET(port);
                    break;
                case EnumComponentID.Analog:
                    // Analog ports are tracked in _installed_Analog and take no unit ID.
                    if (_installed_Analog[port]) break;
                    _installed_Analog[port] = true;
                    cnfNo = CNFNO.AD(port);
                    break;
                case EnumComponentID.SubController0:
                    if (_componentConfig.Subcon(0).UseFlag) break;
                    _componentConfig.Subcon(0).UseFlag = true;
                    _componentConfig.Subcon(0).UnitID = unitID[0];
                    cnfNo = 12;
                    break;
                case EnumComponentID.SubController1:
                    if (_componentConfig.Subcon(1).UseFlag) break;
                    _componentConfig.Subcon(1).UseFlag = true;
                    _componentConfig.Subcon(1).UnitID = unitID[0];
                    cnfNo = 13;
                    break;
                case EnumComponentID.PDA:
                    if (_componentConfig.PDA.UseFlag) break ;
                    _componentConfig.PDA.UseFlag = true;
                    _componentConfig.PDA.UnitID = unitID[0];
                    cnfNo = 39;
                    break;
            }
            return cnfNo;
        }
        public void SetPda(IPdaConnection pda)
        {
            this._pda = pda;
            // A null PDA is stored as is; a non-null one gets the current key lock state straight
            // away.
            if (this._pda != null)
            {
                this._pda.SystemKeyLock = this.KeyLock;
            }
        }
        #endregion

        #region LC/CBMとの通信
        public void SetParameters(List<LCPAR> parameters)
        {
            // Returns silently when the device is closed; nothing is stored or written.
            if (!this._cbmDevice.Opened) return;
            if (this._overlapID != 0xFFFF) this.CancelOverlap();
            List<LCPAR> paramList = new List<LCPAR>();
            foreach (LCPAR param in parameters)
            {
                // Pressure values are converted from the current display unit to MPa in a new
                // LCPAR, so the caller's objects are left unchanged; other parameters are passed
                // through as given.
                if (param.IsPressure)
                {
                    LCPAR newParam = new LCPAR();
                    newParam.Code = param.Code;
                    newParam.Value = (float)(double)UnitConverter.ConvertPressureUnitCbm(param.Value, this._pressureUnit, Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.MPa);
                    paramList.Add(newParam);
                }
                else
                    paramList.Add(param);
            }
            lock (this._cbmDevice)
            {
                int ret = this._cbmFile.Open("lpar.0", 'W');
                if (ret == 0)
                {
                    // The current pump mode goes into the file together with the parameters.
                    byte[] data = LPAR.CreateFile((int)this._pumpMode, paramList);
                    int size;
                    ret = this._cbmFile.Write(data, 0, data.Length, out size);
                    _cbmFile.Close();
                }
                // The update flag is set whatever the result of Open or Write.
                this._needsUpdateLPAR = true;
            }
        }
        public void SetCtoSel(int port, bool waitReady = true)
        {
            if (this._cbmDevice.Opened)
            {
                // The device is updated only when the requested value differs from the cached one,
                // so repeated calls with the same value send nothing.
                if (this._ctoSel[port] != waitReady)
                {
                    //前の状態と異なった場合だけ更新する
                    this._ctoSel[port] = waitReady;
                    // Builds a bitmask with bit i set for each selected port 0–3. Example: ports 0
                    // and 2 selected gives 1 + 4 = 5.
                    int bits = 0;
                    for (int i = 0, j = 1; i < 4; i++, j *= 2)
                        if (this._ctoSel[i])
                            bits += j;
                    int ret;
                    lock (_cbmDevice)
                        ret = this._cbmCommand.Set("CTO.SEL", bits);
                    // The cached flag is changed before sending, but the upload runs only when
                    // CTO.SEL was accepted.
                    if (ret == 0)
                        this.UploadCtoSel();
                }
            }
        }
        public void SetFlowProgram(int portNum, LPRG program)
        {
            // Flow programs are keyed by FLOWPROGRAM_START_INDEX plus the port, so they share
            // _prgList with programs stored by configuration number.
            int number = FLOWPROGRAM_START_INDEX + portNum;
            // An existing entry with the same number is replaced, so each program number appears
            // at most once in _prgList.
            if (this._prgList.Exists(x => x.ProgramNumber == number))
                this._prgList.First(x => x.ProgramNumber == number).Program = program;
            else
            {
                ProgramPair prgPair = new ProgramPair(number, program);
                this._prgList.Add(prgPair);
            }
        }
        /// <summary>
        /// Same replace-or-add rule as SetFlowProgram, keyed directly by configuration number.
        /// </summary>
        public void SetProgram(int cnfNo, LPRG program)
        {
            if (this._prgList.Exists(x => x.ProgramNumber == cnfNo))
                this._prgList.First(x => x.ProgramNumber == cnfNo).Program = program;
            else
            {
                ProgramPair prgPair = new ProgramPair(cnfNo, program);
                this._prgList.Add(prgPair);
            }
        }
        #endregion

        #region System suitability
        internal EnumSystemCheckState SystemCheckRunState
        {
            // Reports Stop while disconnected, whatever the stored state.
            get { return (this.Connected) ? this._systemCheckRunState : EnumSystemCheckState.Stop; }
        }
        internal string SystemCheckLastResult
        {
            get { return this._systemCheckLastResult; }
        }
        internal string SystemCheckLastDateChecked
        {
            get { return this._systemCheckLastDateChecked; }
        }
        /// <summary>
        /// Refused when disconnected, in error, busy, not ready or already running; on acceptance
        /// it only prepares _systemCheck and signals the start event.
        /// </summary>
        internal bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType)
        {
            if (!this.Connected) return false;
            if (this.IsError) return false;
            if (this.IsBusy) return false;
            if (this.ErrorStatus != 0) return false;
            if (this.NotReadyStatus != 0) return false;
            if (this._systemCheckRunning) return false;
            this._systemCheck.Mode = mode;
            this._systemCheck.ReportType = reportType;
            List<SystemCheckComponent> systemCheckComponents = new List<SystemCheckComponent>();
            ComponentDevice[] systemCheckDevices = this._componentConfig.GetSystemCheckComponents();
            // Estimated times include conditioning only in ConditioningAndReport mode.
            bool equilibrium = (mode == EnumSystemCheckMode.ConditioningAndReport);
            foreach (ComponentDevice systemCheckDevice in systemCheckDevices)
            {
                SystemCheckComponent systemCheckComponent = new SystemCheckComponent();
                systemCheckComponent.Name = systemCheckDevice.Name;
                systemCheckComponent.EstimatedTime = LCID.GetEstimatedTimeForVPReport(systemCheckDevice.ID, equilibrium);
                systemCheckComponents.Add(systemCheckComponent);
            }
            this._systemCheck.CheckComponents = systemCheckComponents.ToArray();
            // Signalled only after CheckComponents is filled, so the job sees a complete component
            // list.
            this._systemCheckStartEvent.Set();
            return true;
        }
        internal void CancelSystemCheck()
        {
            if (!this.Connected) return;
            // Cancellation is signalled only while a check is running; otherwise the call does
            // nothing.
            if (this._systemCheckRunState == EnumSystemCheckState.Running)
                this._systemCheckCancelEvent.Set();
        }
        internal SystemCheckReportData GetSystemCheckResult()
        {
            // A result is returned only in the Stop state; during a run this returns null.
            if (this._systemCheckRunState == EnumSystemCheckState.Stop)
                return this._systemCheck.Result;
            return null;
        }
        internal SystemCheckTimeTable GetSystemCheckTimeTable()
        {
            if (this.IsSystemCheckRunning)
            {
                SystemCheckTimeTable ret = new SystemCheckTimeTable();
                ret.Components = _systemCheck.CheckComponents;
                // A clone is returned, so callers cannot change the running check's component
                // list.
                return (SystemCheckTimeTable)ret.Clone();

            }
            return null;
        }
        internal SystemCheckProgress GetSystemCheckProgress()
        {
            if (this.IsSystemCheckRunning)
            {
                int index, et;
                // Index and start time are read under one lock so they describe the same step.
                lock (_systemCheck)
                {
                    index = this._systemCheck.CurrentIndex;
                    et = this._systemCheck.CurrentStartTime;
                }
                // TickCount is masked to 31 bits to match the masked start time.
                int current = Environment.TickCount & 0x7FFFFFFF;
                // Elapsed milliseconds allow for the counter wrapping past 0x7FFFFFFF. Example: et
                // = 0x7FFFFF00 and current = 0x100 give 255 + 256 = 511.
                int elapsed = (current > et) ? current - et : 0x7FFFFFFF - et + current;
                return new SystemCheckProgress()
                {
                    CurrentStep = index,
                    CurrentElapsed = elapsed
                };
            }
            return null;
        }
        #endregion

        #region Auto purge
        /// <summary>
        /// Same guards as DoSystemCheck, with "already running" checked earlier; a true result
        /// means the purge was queued.
        /// </summary>
        internal bool DoAutoPurge(bool isStandAlone)
        {
            if (!this.Connected) return false;
            if (this.IsAutoPurgeRunning) return false;
            if (this.IsError) return false;
            if (this.IsBusy) return false;
            if (this.ErrorStatus != 0) return false;
            if (this.NotReadyStatus != 0) return false;
            this._autoPurge.IsStandAlone = isStandAlone;
            this._autoPurgeStartEvent.Set();
            return true;
        }
        internal void CancelAutoPurge(int line)
        {
            // Cancellations are accepted only while a purge is running; calls at other times are
            // dropped.
            if (this._autoPurge.State == EnumAutoPurgeRunState.Running)
            {
                // Lines are queued under the queue's own lock, so several lines can be cancelled
                // before the event is handled.
                lock (_autoPurgeCancelQueue)
                    this._autoPurgeCancelQueue.Enqueue(line);
                this._autoPurgeCancelEvent.Set();
            }
        }
        internal AutoPurgeStatusData GetAutoPurgeStatus()
        {
            // Returns the status object held by _autoPurge directly.
            return this._autoPurge.Status;
        }
        #endregion
    }
}
