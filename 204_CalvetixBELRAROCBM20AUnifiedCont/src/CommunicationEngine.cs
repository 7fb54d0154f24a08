/*
 * Keeps the state of one connected instrument and turns caller requests into text commands and
 * file writes on a shared CBM device. The constructor sets defaults, allocates per-channel buffers
 * and starts six background threads, each woken by its own AutoResetEvent. Command methods check
 * Connected and KeyLock, send one command under a lock on _cbmDevice, and return true only when
 * the device answers OK. Setters write files such as lrck., lelu. and lpar.0 under the same lock,
 * then read the data back. ConnectModule hands out component slots and pump modes. System check
 * and auto purge only record settings and signal their threads; progress and results are read back
 * later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using System.Threading;

namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
    public partial class CommunicationEngine : ICbmConnection
    {
        /// <summary>
        /// Builds every buffer and helper before any thread starts. Each thread's queue and wake
        /// event are created before that thread's Start call, so a thread that begins at once finds
        /// them in place. Every thread is a background thread, so none of them keeps the process
        /// alive after the foreground threads end.
        /// </summary>
        public CommunicationEngine()
        {
            _connected = false;
            _errorStatus = 0;
            _notReadyStatus = 0;
            _waitRackNo = -1;
            _waitRackCode = -1;
            _injectionID = 0;
            // 65535 means no overlap is active. SetSilPar and SetParameters compare _overlapID
            // with it and call CancelOverlap only when it differs.
            _overlapID = 65535;
            _overlapTableDownloaded = false;
            _nextSilTbl = null;
            _previewRun = false;
            // All 12 entries begin at -1.
            _localTable = new int[12];
            for (int index = 0; index < 12; index++)
            {
                _localTable[index] = -1;
            }
            _keyLock = false;
            _address = string.Empty;
            _monitorCycle = 1000;
            _componentConfig = new ComponentConfig();
            _installed_Analog = new bool[2];
            _pumpMode = PumpMode.ISO;
            _pressureUnit = EnumPressureUnitType.Unit_bar;
            _ctoSel = new bool[4];
            _wsaProt = new WSAProtNET();
            _cbmDevice = new CBMDevice(false);
            _cbmCommand = new CBMCommand(_cbmDevice);
            _cbmFile = new CBMFile(_cbmDevice);
            _lenv = new LENV();
            _lcnf = new LCNF();
            _auxCnf = new CbmAuxConfig();
            _lmon = new LMON();
            _lpar = new LPAR();
            _ltbl = new LTBL();
            _silPar = new LTBL();
            _prgList = new List<ProgramPair>();
            _lprp = new LPRP[20];
            _lchk = new LCHK();
            _lvpr = new LVPR[13];
            _lbuf = new LBUF[11];
            _dataBuffer = new ADBuf[11];
            _bufUse = new bool[11];
            _bufRunning = new bool[11];
            _smpRate = new int[11];
            _acqEndTime = new int[11];
            // Sets up 11 channel slots, numbered 0 to 10. Channel 6 gets a sampling rate of 1000,
            // and the others get FLOWPROGRAM_START_INDEX. SetupStatusLog later ties _bufUse[6] to
            // the status-log buffer.
            for (int chNo = 0; chNo < 11; chNo++)
            {
                _lbuf[chNo] = new LBUF();
                _dataBuffer[chNo] = new ADBuf();
                _bufUse[chNo] = false;
                _bufRunning[chNo] = false;
                _smpRate[chNo] = (chNo == 6) ? 1000 : FLOWPROGRAM_START_INDEX;
                _acqEndTime[chNo] = 3;
            }
            _lbufSt = new LBufSt();
            // The status buffer starts with the same pressure unit as the engine, which is bar.
            _lbufSt.PressureUnit = _pressureUnit;
            _stLogBuffer = new ADBufSt();
            _monitorDataBuffer = new MDBufMon();
            _monitorThread = null;
            _stopMonitorThreadEvent = null;
            _monitorTimerEvent = null;
            _monitorCycle = 1000;
            _monitorThreadRunning = false;
            _acqData = new AcqData();
            _acquisitionRunning = false;
            _stopTime = 1;
            _systemCheckRunState = EnumSystemCheckState.Idle;
            _systemCheckRunning = false;
            _systemCheck = new CbmSystemCheck(this);
            // An AutoResetEvent starts unsignalled. Each Set releases one wait and then resets, so
            // several Set calls before the thread waits count as a single wake-up.
            _systemCheckStartEvent = new AutoResetEvent(false);
            _systemCheckCancelEvent = new AutoResetEvent(false);
            _systemCheckThread = new Thread(new ThreadStart(SystemCheckThreadProc));
            _systemCheckThread.IsBackground = true;
            _systemCheckThread.Start();
            _autoPurge = new CbmAutoPurge(this);
            _autoPurgeCancelQueue = new Queue<int>();
            _autoPurgeStartEvent = new AutoResetEvent(false);
            _autoPurgeCancelEvent = new AutoResetEvent(false);
            _autoPurgeThread = new Thread(new ThreadStart(AutoPurgeThreadProc));
            _autoPurgeThread.IsBackground = true;
            _autoPurgeThread.Start();
            _shutdownEvent = new AutoResetEvent(false);
            _shutdownThread = new Thread(new ThreadStart(ShutdownThreadProc));
            _shutdownThread.IsBackground = true;
            _shutdownThread.Start();
            _commErrorQueue = new Queue<int>();
            _commErrorThreadEvent = new AutoResetEvent(false);
            _commErrorThread = new Thread(new ThreadStart(CommErrorThreadProc));
            _commErrorThread.IsBackground = true;
            _commErrorThread.Start();
            // The handler is attached only after the comm error queue, its event and its thread
            // exist, so an error raised by the device finds somewhere to go.
            _cbmDevice.CommErrorEvent += new CbmCommErrorEventHandler(OnCbmCommError);
            _cbmErrorQueue = new Queue<CbmErrorQueueItem>();
            _cbmErrorThreadEvent = new AutoResetEvent(false);
            _cbmErrorThread = new Thread(new ThreadStart(CbmErrorThreadProc));
            _cbmErrorThread.IsBackground = true;
            _cbmErrorThread.Start();
            _cbmKeyOperationQueue = new Queue<LCEvent>();
            _cbmKeyOperationThreadEvent = new AutoResetEvent(false);
            _cbmKeyOperationThread = new Thread(new ThreadStart(CbmKeyOperationThreadProc));
            _cbmKeyOperationThread.IsBackground = true;
            _cbmKeyOperationThread.Start();
        }

        /// <summary>
        /// The finalizer calls Disconnect when the garbage collector finalizes the object, and that
        /// call runs on the finalizer thread.
        /// </summary>
        ~CommunicationEngine()
        {
            Disconnect();
        }

        /// <summary>
        /// Sends an auto-purge command. Like the other direct commands, it returns false without
        /// sending anything when the engine is disconnected or key-locked.
        /// </summary>
        public bool Purge()
        {
            if (!Connected)
            {
                return false;
            }
            if (KeyLock)
            {
                return false;
            }
            int result = 0;
            // Locking on _cbmDevice serializes every command and file transfer on the device. The
            // other methods here, and any thread that talks to the device, take the same lock.
            lock (_cbmDevice)
            {
                result = _cbmCommand.Exec("SIL.APG");
            }
            return (result == (int)NetCommErrorCode.OK);
        }

        public bool LCStop()
        {
            if (!Connected)
            {
                return false;
            }
            if (KeyLock)
            {
                return false;
            }
            int result = 0;
            lock (_cbmDevice)
            {
                result = _cbmCommand.Exec("STOP");
            }
            // Sets WaitCount to 2 whether or not the STOP command succeeded.
            _lmon.WaitCount = 2;
            return (result == (int)NetCommErrorCode.OK);
        }
        /// <summary>
        /// Port 0 sends AZERO and port 1 sends BZERO. Any other port returns false and sends no
        /// command.
        /// </summary>
        public bool DetZero(int port)
        {
            if (!Connected)
            {
                return false;
            }
            if (KeyLock)
            {
                return false;
            }
            string command = string.Empty;
            switch (port)
            {
                case 0:
                    command = "AZERO";
                    break;
                case 1:
                    command = "BZERO";
                    break;
                default:
                    return false;
            }
            int result = 0;
            lock (_cbmDevice)
            {
                result = _cbmCommand.Exec(command);
            }
            return (result == (int)NetCommErrorCode.OK);
        }
        /// <summary>
        /// The device numbers its ports from one, so port 0 sends OPZERO=1 and port 1 sends
        /// OPZERO=2. Other ports return false.
        /// </summary>
        public bool ADZero(int port)
        {
            if (!Connected)
            {
                return false;
            }
            if (KeyLock)
            {
                return false;
            }
            string command = string.Empty;
            switch (port)
            {
                case 0:
                    command = "OPZERO=1";
                    break;
                case 1:
                    command = "OPZERO=2";
                    break;
                default:
                    return false;
            }
            int result = 0;
            lock (_cbmDevice)
            {
                result = _cbmCommand.Exec(command);
            }
            return (result == (int)NetCommErrorCode.OK);
        }
        /// <summary>
        /// Uses the same port mapping as ADZero, with OPFREE=1 for port 0 and OPFREE=2 for port 1.
        /// </summary>
        public bool ADFree(int port)
        {
            if (!Connected)
            {
                return false;
            }
            if (KeyLock)
            {
                return false;
            }
            string command = string.Empty;
            switch (port)
            {
                case 0:
                    command = "OPFREE=1";
                    break;
                case 1:
                    command = "OPFREE=2";
                    break;
                default:
                    return false;
            }
            int result = 0;
            lock (_cbmDevice)
            {
                result = _cbmCommand.Exec(command);
            }
            return (result == (int)NetCommErrorCode.OK);
        }
        /// <summary>
        /// Always returns true and has no side effects.
        /// </summary>
        public bool ConnectInstrument()
        {
            return true;
        }

        /// <summary>
        /// Refuses only while the key lock is on. Otherwise it returns true and changes nothing.
        /// </summary>
        public bool DisconnectInstrument()
        {
            if (KeyLock)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Blocks on IsBusy rather than KeyLock. The lrck. file is opened for writing, filled with
        /// the serialized rack list and closed, all inside one lock. The result is the open result,
        /// or the write result when the open succeeded. UploadRckInf runs only when that result is
        /// OK.
        /// </summary>
        public bool SetRckInf(List<RckDef> rackdefList)
        {
            if (!Connected)
            {
                return false;
            }
            if (IsBusy)
            {
                return false;
            }
            int result;
            lock (_cbmDevice)
            {
                result = _cbmFile.Open("lrck.", 'W');
                if (result == (int)NetCommErrorCode.OK)
                {
                    byte[] rackfile = LRCK.CreateFile(rackdefList);
                    int size;
                    result = _cbmFile.Write(rackfile, 0, rackfile.Length, out size);
                    _cbmFile.Close();
                }
            }
            if (result == (int)NetCommErrorCode.OK)
            {
                UploadRckInf();
            }
            return (result == (int)NetCommErrorCode.OK);
        }

        /// <summary>
        /// Follows the same open, write, close and upload sequence as SetRckInf, using the lelu.
        /// file and UploadEluCnf.
        /// </summary>
        public bool SetEluCnf(LELU eluCnf)
        {
            if (!Connected)
            {
                return false;
            }
            if (IsBusy)
            {
                return false;
            }
            int result;
            lock (_cbmDevice)
            {
                result = _cbmFile.Open("lelu.", 'W');
                if (result == (int)NetCommErrorCode.OK)
                {
                    byte[] eluFile = eluCnf.ToByteArray();
                    int size;
                    result = _cbmFile.Write(eluFile, 0, eluFile.Length, out size);
                    _cbmFile.Close();
                }
            }
            if (result == (int)NetCommErrorCode.OK)
            {
                UploadEluCnf();
            }
            return (result == (int)NetCommErrorCode.OK);
        }

        /// <summary>
        /// chNo must be between 0 and 10. Any other index throws IndexOutOfRangeException, because
        /// the array is not range-checked.
        /// </summary>
        public ITraceDataBuffer GetDataBuffer(int chNo)
        {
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

        /// <summary>
        /// Stores the object that was passed in. Nothing is sent to the device.
        /// </summary>
        public void SetEnvPar(LENV envPar)
        {
            _envPar = envPar;
        }

        /// <summary>
        /// Does nothing when the device is not open, so the parameters are dropped. Otherwise it
        /// cancels an active overlap first, merges each entry into _silPar and downloads the merged
        /// set.
        /// </summary>
        public void SetSilPar(List<SilPar> paramList)
        {
            if (_cbmDevice.Opened)
            {
                if (_overlapID != 65535)
                {
                    CancelOverlap();
                }
                foreach (SilPar sil in paramList)
                {
                    _silPar.SetSilPar(sil);
                }
                DownloadSilPar();
            }
        }

        public void SetSilTbl(SilTbl silTbl)
        {
            _silTbl = silTbl;
        }

        /// <summary>
        /// Merges and downloads exactly as SetSilPar does, but leaves an active overlap running.
        /// </summary>
        public void SetOvlPar(List<SilPar> paramList)
        {
            if (_cbmDevice.Opened)
            {
                foreach (SilPar sil in paramList)
                {
                    _silPar.SetSilPar(sil);
                }
                DownloadSilPar();
            }
        }

        public void SetOvlTbl(SilTbl ovlTbl)
        {
            _ovlTbl = ovlTbl;
        }

        /// <summary>
        /// Copies the first 20 entries into _lprp element by element. A shorter array throws
        /// IndexOutOfRangeException partway through, after the earlier lines have already been
        /// replaced.
        /// </summary>
        public void SetPreProg(LPRP[] program)
        {
            for (int line = 0; line < 20; line++)
            {
                _lprp[line] = program[line];
            }
        }

        /// <summary>
        /// Clears any previous wait before storing the new rack number and code. A new wait is
        /// started only when WaitRack is true after the store.
        /// </summary>
        public void SetWaitRack(int rackNo, int rackCode)
        {
            ClearWaitRack();
            _waitRackNo = rackNo;
            _waitRackCode = rackCode;
            if (WaitRack)
            {
                StartWaitRack();
            }
        }

        /// <summary>
        /// Ports other than 0 and 1 are ignored without any error.
        /// </summary>
        public void EnableAutoZero(int port, bool enable = true)
        {
            switch (port)
            {
                case 0:
                    _autoZero1 = enable;
                    break;
                case 1:
                    _autoZero2 = enable;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Values are stored without validation. chNo must be between 0 and 10.
        /// </summary>
        public void SetupBuffering(int chNo, bool bufUse, int smpRate, int endTime)
        {
            _bufUse[chNo] = bufUse;
            _smpRate[chNo] = smpRate;
            _acqEndTime[chNo] = endTime;
        }

        /// <summary>
        /// After one status-log slot changes, channel 6's buffering flag is set to the status
        /// buffer's overall BufUse, so the two always agree.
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
        /// Returns the configuration number of the newly claimed slot. It returns -1 when the slot
        /// is taken, the pump combination is not allowed, or the type is unknown. unitID needs one
        /// entry per pump claimed: 2 for BGE and 3 for TGE. For example, BGE on port 0 with pumps 0
        /// and 1 free sets the mode to BGE and returns CNFNO.PUMP(0). A later BGE on port 2 with
        /// pumps 2 and 3 free then sets the mode to BGEx2.
        /// </summary>
        public int ConnectModule(EnumComponentID type, int port, string[] unitID)
        {
            int result = -1;
            switch (type)
            {
                case EnumComponentID.AD:
                    // _installed_Analog holds only two entries, so port must be 0 or 1.
                    if (_installed_Analog[port] == false)
                    {
                        _installed_Analog[port] = true;
                        result = CNFNO.AD(port);
                    }
                    break;
                case EnumComponentID.ISO:
                    // A single pump cannot join once two binary pairs (BGEx2) are set.
                    if ((_pumpMode != PumpMode.BGEx2) &&
                        (_componentConfig.Pump(port).UseFlag == false))
                    {
                        _componentConfig.Pump(port).UseFlag = true;
                        _componentConfig.Pump(port).UnitID = unitID[0];
                        result = CNFNO.PUMP(port);
                    }
                    break;
                // A binary pump on port 0 takes pumps 0 and 1. On port 2 it takes pumps 2
                // and 3 and switches to BGEx2, which is allowed only when the first pair is
                // already binary or still free.
                case EnumComponentID.BGE:
                    if ((port == 0) &&
                        (_componentConfig.Pump(0).UseFlag == false) &&
                        (_componentConfig.Pump(1).UseFlag == false))
                    {
                        _componentConfig.Pump(0).UseFlag = true;
                        _componentConfig.Pump(0).UnitID = unitID[0];
                        _componentConfig.Pump(1).UseFlag = true;
                        _componentConfig.Pump(1).UnitID = unitID[1];
                        // BGEx2, once set by a port-2 pair, is never downgraded when the port-0
                        // pair connects afterwards.
                        if (_pumpMode != PumpMode.BGEx2)
                        {
                            _pumpMode = PumpMode.BGE;
                        }
                        result = CNFNO.PUMP(port);
                    }
                    else if ((port == 2) &&
                             (_componentConfig.Pump(2).UseFlag == false) &&
                             (_componentConfig.Pump(3).UseFlag == false) &&
                             ((_pumpMode == PumpMode.BGE) ||
                              ((_componentConfig.Pump(0).UseFlag == false) &&
                               (_componentConfig.Pump(1).UseFlag == false))))
                    {
                        _componentConfig.Pump(2).UseFlag = true;
                        _componentConfig.Pump(2).UnitID = unitID[0];
                        _componentConfig.Pump(3).UseFlag = true;
                        _componentConfig.Pump(3).UnitID = unitID[1];
                        _pumpMode = PumpMode.BGEx2;
                        result = CNFNO.PUMP(port);
                    }
                    break;
                // Needs pumps 0, 1 and 2 all free, and only on port 0. It sets the mode to TGE
                // without checking the current mode.
                case EnumComponentID.TGE:
                    if ((port == 0) &&
                        (_componentConfig.Pump(0).UseFlag == false) &&
                        (_componentConfig.Pump(1).UseFlag == false) &&
                        (_componentConfig.Pump(2).UseFlag == false))
                    {
                        _componentConfig.Pump(0).UseFlag = true;
                        _componentConfig.Pump(0).UnitID = unitID[0];
                        _componentConfig.Pump(1).UseFlag = true;
                        _componentConfig.Pump(1).UnitID = unitID[1];
                        _componentConfig.Pump(2).UseFlag = true;
                        _componentConfig.Pump(2).UnitID = unitID[2];
                        _pumpMode = PumpMode.TGE;
                        result = CNFNO.PUMP(port);
                    }
                    break;
                case EnumComponentID.LPGE:
                    // A low-pressure pump can only be the first pump, because it requires that no pump
                    // mode has been chosen yet.
                    if ((_pumpMode == PumpMode.ISO) &&
                        (port == 0) &&
                        (_componentConfig.Pump(0).UseFlag == false))
                    {
                        _componentConfig.Pump(0).UseFlag = true;
                        _componentConfig.Pump(0).UnitID = unitID[0];
                        _pumpMode = PumpMode.LPGE;
                        result = CNFNO.PUMP(port);
                    }
                    break;
                // The sampler, syscon, subcon and PDA cases return fixed slot numbers rather than
                // a value computed from port.
                case EnumComponentID.SAMPLER:
                    if (_componentConfig.Sampler.UseFlag == false)
                    {
                        _componentConfig.Sampler.UseFlag = true;
                        _componentConfig.Sampler.UnitID = unitID[0];
                        result = 9;
                    }
                    break;
                case EnumComponentID.OVEN:
                    if (_componentConfig.Oven(port).UseFlag == false)
                    {
                        _componentConfig.Oven(port).UseFlag = true;
                        _componentConfig.Oven(port).UnitID = unitID[0];
                        result = CNFNO.CTO(port);
                    }
                    break;
                case EnumComponentID.UV:
                case EnumComponentID.RF:
                    if (_componentConfig.Detector(port).UseFlag == false)
                    {
                        _componentConfig.Detector(port).UseFlag = true;
                        _componentConfig.Detector(port).UnitID = unitID[0];
                        result = CNFNO.DET(port);
                    }
                    break;
                case EnumComponentID.SYSCON:
                    if (_componentConfig.Syscon.UseFlag == false)
                    {
                        _componentConfig.Syscon.UseFlag = true;
                        _componentConfig.Syscon.UnitID = unitID[0];
                        result = 0;
                    }
                    break;
                case EnumComponentID.SUBCON:
                    if (_componentConfig.Subcon(0).UseFlag == false)
                    {
                        _componentConfig.Subcon(0).UseFlag = true;
                        _componentConfig.Subcon(0).UnitID = unitID[0];
                        result = 12;
                    }
                    break;
                case EnumComponentID.SUBCONB:
                    if (_componentConfig.Subcon(1).UseFlag == false)
                    {
                        _componentConfig.Subcon(1).UseFlag = true;
                        _componentConfig.Subcon(1).UnitID = unitID[0];
                        result = 13;
                    }
                    break;
                case EnumComponentID.PDA:
                    if (_componentConfig.PDA.UseFlag == false)
                    {
                        _componentConfig.PDA.UseFlag = true;
                        _componentConfig.PDA.UnitID = unitID[0];
                        result = 39;
                    }
                    break;
                default:
                    break;
            }
            return result;
        }
        /// <summary>
        /// Copies the engine's current key lock to the new PDA connection. Passing null just clears
        /// the reference.
        /// </summary>
        public void SetPda(IPdaConnection pda)
        {
            _pda = pda;
            if (_pda != null)
            {
                _pda.SystemKeyLock = this.KeyLock;
            }
        }
        /// <summary>
        /// Does nothing unless the device is open. A pressure value is converted from the current
        /// unit to bar and placed in a new LCPAR, which leaves the caller's list unchanged. When
        /// the unit is already bar, the value passes through as it is. Other parameters are added
        /// as they are.
        /// </summary>
        public void SetParameters(List<LCPAR> parameters)
        {
            if (_cbmDevice.Opened)
            {
                if (_overlapID != 65535)
                {
                    CancelOverlap();
                }
                List<LCPAR> pars = new List<LCPAR>();
                foreach (LCPAR par in parameters) {
                    if (par.IsPressure) {
                        LCPAR pressure = new LCPAR();
                        pressure.Code = par.Code;
                        pressure.Value =
                            (float)UnitConverter.ConvertPressureUnitCbm((double)par.Value,
                                                                        _pressureUnit,
                                                                        EnumPressureUnitType.Unit_bar);
                        pars.Add(pressure);
                    } else {
                        pars.Add(par);
                    }
                }
                lock (_cbmDevice)
                {
                    int result = _cbmFile.Open("lpar.0", 'W');
                    if (result == (int)NetCommErrorCode.OK)
                    {
                        // The file layout depends on the current pump mode, which is passed as its
                        // integer value.
                        byte[] lparFile = LPAR.CreateFile((int)_pumpMode, pars);
                        int size;
                        result = _cbmFile.Write(lparFile, 0, lparFile.Length, out size);
                        _cbmFile.Close();
                    }
                    // The flag is set even when the open or write failed.
                    _needsUpdateLPAR = true;
                }
            }
        }
        /// <summary>
        /// Sends nothing when the device is closed or the flag for this port already equals
        /// waitReady. port must be between 0 and 3.
        /// </summary>
        public void SetCtoSel(int port, bool waitReady = true)
        {
            if (_cbmDevice.Opened)
            {
                if (_ctoSel[port] != waitReady)
                {
                    _ctoSel[port] = waitReady;
                    int param = 0;
                    int port_i = 0; int val = 1;
                    // Packs the four flags into a bit mask in which port i adds 2^i. For example,
                    // ports 0 and 2 set give 1 + 4 = 5.
                    while (port_i <= 3)
                    {
                        if (_ctoSel[port_i])
                        {
                            param = param + val;
                        }
                        ++port_i;
                        val *= 2;
                    }
                    int result = 0;
                    lock (_cbmDevice)
                    {
                        result = _cbmCommand.Set("CTO.SEL", param);
                    }
                    // The local flag was already updated before the command. When the Set does not
                    // return OK, _ctoSel keeps the new value and UploadCtoSel is skipped.
                    if (result == (int)NetCommErrorCode.OK)
                    {
                        UploadCtoSel();
                    }
                }
            }
        }
        /// <summary>
        /// The program number is FLOWPROGRAM_START_INDEX plus portNum, so port 1 gets
        /// FLOWPROGRAM_START_INDEX + 1. An existing entry with that number has its program
        /// replaced. Otherwise a new pair is added, so each number appears at most once.
        /// </summary>
        public void SetFlowProgram(int portNum, LPRG program)
        {
            ProgramPair pair;
            int cnfNo = FLOWPROGRAM_START_INDEX + portNum;
            if (_prgList.Exists(x => x.ProgramNumber == cnfNo))
            {
                _prgList.First(x => x.ProgramNumber == cnfNo).Program = program;
            }
            else
            {
                pair = new ProgramPair(cnfNo, program);
                _prgList.Add(pair);
            }
        }
        /// <summary>
        /// Uses the same replace-or-add rule as SetFlowProgram, but takes the number directly.
        /// </summary>
        public void SetProgram(int cnfNo, LPRG program)
        {
            ProgramPair pair;
            if (_prgList.Exists(x => x.ProgramNumber == cnfNo))
            {
                _prgList.First(x => x.ProgramNumber == cnfNo).Program = program;
            }
            else
            {
                pair = new ProgramPair(cnfNo, program);
                _prgList.Add(pair);
            }
        }

        #region system check/auto purge

        /// <summary>
        /// Reports Idle while disconnected, whatever state was last stored.
        /// </summary>
        internal EnumSystemCheckState SystemCheckRunState
        {
            get
            {
                if (!Connected)
                {
                    return EnumSystemCheckState.Idle;
                }
                return _systemCheckRunState;
            }
        }
        internal string SystemCheckLastResult
        {
            get
            {
                return _systemCheckLastResult;
            }
        }
        internal string SystemCheckLastDateChecked
        {
            get
            {
                return _systemCheckLastDateChecked;
            }
        }
        /// <summary>
        /// Refuses when the engine is disconnected, in error, busy, has an error or not-ready
        /// status, or already has a check running. Otherwise it stores the mode and report type and
        /// builds one entry per component with an estimated time. StrictCheck mode asks for the
        /// longer estimate. A true result means the request was handed to the check thread, not
        /// that the check finished.
        /// </summary>
        internal bool DoSystemCheck(EnumSystemCheckMode mode,
                                    FlagSystemCheckReportType reportType)
        {
            if (!Connected)
            {
                return false;
            }
            if (IsError)
            {
                return false;
            }
            if (IsBusy)
            {
                return false;
            }
            if (ErrorStatus != 0)
            {
                return false;
            }
            if (NotReadyStatus != 0)
            {
                return false;
            }
            if (_systemCheckRunning)
            {
                return false;
            }
            _systemCheck.Mode = mode;
            _systemCheck.ReportType = reportType;
            List<SystemCheckComponent> components = new List<SystemCheckComponent>();
            ComponentDevice[] systemCheckComponents = _componentConfig.GetSystemCheckComponents();
            bool forPreventCleaning = (mode == EnumSystemCheckMode.StrictCheck);
            foreach (ComponentDevice component in systemCheckComponents)
            {
                SystemCheckComponent scc = new SystemCheckComponent();
                scc.Name = component.Name;
                scc.EstimatedTime =
                    LCID.GetEstimatedTimeForVPReport(component.ID, forPreventCleaning);
                components.Add(scc);
            }
            _systemCheck.CheckComponents = components.ToArray();
            // Mode, ReportType and CheckComponents must be stored before this Set, because the
            // woken thread reads them.
            _systemCheckStartEvent.Set();
            return true;
        }
        /// <summary>
        /// Signals the cancel event only while the check is Running. Otherwise the call does
        /// nothing.
        /// </summary>
        internal void CancelSystemCheck()
        {
            if (!Connected)
            {
                return;
            }
            if (_systemCheckRunState == EnumSystemCheckState.Running)
            {
                _systemCheckCancelEvent.Set();
            }
        }
        /// <summary>
        /// Returns the stored result only when the state is Idle, and null while a check is in
        /// progress.
        /// </summary>
        internal SystemCheckReportData GetSystemCheckResult()
        {
            if (_systemCheckRunState == EnumSystemCheckState.Idle)
            {
                return _systemCheck.Result;
            }
            return null;
        }
        internal SystemCheckTimeTable GetSystemCheckTimeTable()
        {
            if (IsSystemCheckRunning)
            {
                SystemCheckTimeTable timeTable = new SystemCheckTimeTable();
                timeTable.Components = _systemCheck.CheckComponents;
                // The table is cloned, so changes made by the caller do not reach
                // _systemCheck.CheckComponents.
                return (SystemCheckTimeTable)timeTable.Clone();
            }
            return null;
        }
        internal SystemCheckProgress GetSystemCheckProgress()
        {
            if (IsSystemCheckRunning)
            {
                int currentIndex;
                int startTime;
                // The index and start time are read together under this lock so they belong to the
                // same step.
                lock (_systemCheck)
                {
                    currentIndex = _systemCheck.CurrentIndex;
                    startTime = _systemCheck.CurrentStartTime;
                }
                // Masking the tick count to 31 bits keeps it non-negative. The elapsed time then
                // allows for a wrap past int.MaxValue. For example, startTime = int.MaxValue - 100
                // and currentTime = 50 give int.MaxValue - startTime + 50 = 150.
                int currentTime =
                    Environment.TickCount & unchecked((int)0x7FFFFFFF);
                int currentElapsed =
                    (currentTime > startTime) ?
                        (currentTime - startTime) :
                        (int.MaxValue - startTime + currentTime);
                SystemCheckProgress progress = new SystemCheckProgress();
                progress.CurrentStep = currentIndex;
                progress.CurrentElapsed = currentElapsed;
                return progress;
            }
            return null;
        }
        /// <summary>
        /// Uses the same refusal checks as DoSystemCheck, except that it tests IsAutoPurgeRunning.
        /// IsStandAlone is set before the start event so the woken thread reads the new value.
        /// </summary>
        internal bool DoAutoPurge(bool isStandAlone)
        {
            if (!Connected)
            {
                return false;
            }
            if (IsAutoPurgeRunning)
            {
                return false;
            }
            if (IsError)
            {
                return false;
            }
            if (IsBusy)
            {
                return false;
            }
            if (ErrorStatus != 0)
            {
                return false;
            }
            if (NotReadyStatus != 0)
            {
                return false;
            }
            _autoPurge.IsStandAlone = isStandAlone;
            _autoPurgeStartEvent.Set();
            return true;
        }
        /// <summary>
        /// A line is queued only while the purge state is Run; otherwise the call does nothing. The
        /// enqueue is locked on the queue object, so any reader must lock that same object.
        /// </summary>
        internal void CancelAutoPurge(int line)
        {
            if (_autoPurge.State == EnumAutoPurgeRunState.Run)
            {
                lock (_autoPurgeCancelQueue)
                {
                    _autoPurgeCancelQueue.Enqueue(line);
                }
                _autoPurgeCancelEvent.Set();
            }
        }
        /// <summary>
        /// Returns the auto-purge status object directly, without copying it.
        /// </summary>
        internal AutoPurgeStatusData GetAutoPurgeStatus()
        {
            return _autoPurge.Status;
        }
        #endregion
    }
}
