// CbmConnection.cs
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.CbmNet
{
    /// <summary>
    /// CBM-20A(event8経由で接続)と通信するためのクラスです。
    /// <para>全てのmethodはnon-blockingで実行される必要があります。</para>
    /// <para>blockingされうるmethod呼び出しは、必要に応じてthread内でcallbackしてください。</para>
    /// </summary>
    public partial class CbmConnection : ICbmConnection_CBM20A, ICbmConnection, IDisposable
    {
        #region ICbmConnection Members

        /// <summary>
        /// Claims a slot in _componentConfig and returns its configuration number. It returns -1
        /// when the slot is already used, the type does not fit the current pump mode, or the port
        /// is not accepted. unitID must hold one entry per pump the type occupies: two for
        /// BGE and three for TGE.
        /// </summary>
        public int ConnectModule(EnumComponentID type, int port, string[] unitID)
        {
            // ConnectModule starts from -1 and overwrites it only when a slot is claimed, so any
            // case that breaks early, or any type with no case here, returns -1.
            int err = -1;
            switch (type)
            {
                case EnumComponentID.SYSCON:
                    {
                        // check duplication
                        if (_componentConfig.Syscon.UseFlag == false)
                        {
                            // SYSCON takes the single Syscon slot and always reports configuration
                            // number 0; a second SYSCON call finds UseFlag set and returns -1.
                            _componentConfig.Syscon.UseFlag = true;
                            _componentConfig.Syscon.UnitID = unitID[0];
                            err = 0;
                        }
                        break;
                    }
                case EnumComponentID.ISO:
                    {
                        // check duplication
                        if ((_pumpMode == EnumSolventDeliveryMode.BGEx2) || (_componentConfig.Pump(port).UseFlag == true))
                            break;
                        // ISO is refused in BGEx2 mode, because that mode holds pumps 0 to 3;
                        // otherwise any free pump index is accepted and _pumpMode is left
                        // unchanged.
                        _componentConfig.Pump(port).UseFlag = true;
                        _componentConfig.Pump(port).UnitID = unitID[0];
                        err = CNFNO.PUMP(port);
                        break;
                    }
                case EnumComponentID.BGE:
                    {
                        // check duplication
                        if ((port == 0) && (_componentConfig.Pump(0).UseFlag == false) && (_componentConfig.Pump(1).UseFlag == false))
                        {
                            // BGE on port 0 claims pumps 0 and 1 together, taking unitID[0] and
                            // unitID[1] in that order.
                            _componentConfig.Pump(0).UseFlag = true;
                            _componentConfig.Pump(0).UnitID = unitID[0];
                            _componentConfig.Pump(1).UseFlag = true;
                            _componentConfig.Pump(1).UnitID = unitID[1];
                            // If ports 2 and 3 were claimed first, the mode is already BGEx2 and
                            // must stay so; otherwise the mode becomes BGE.
                            if (_pumpMode != EnumSolventDeliveryMode.BGEx2)
                            {
                                _pumpMode = EnumSolventDeliveryMode.BGE;
                            }
                            err = CNFNO.PUMP(port);
                        }
                        else if ((port == 2) && (_componentConfig.Pump(2).UseFlag == false) && (_componentConfig.Pump(3).UseFlag == false))
                        {
                            // check duplication
                            if ((_pumpMode == EnumSolventDeliveryMode.BGE) || ((_componentConfig.Pump(0).UseFlag == false) && (_componentConfig.Pump(1).UseFlag == false)))
                            {
                                // A second BGE on port 2 is accepted only when the first pair is
                                // already a BGE, or when pumps 0 and 1 are both free. That stops
                                // the pair from joining a TGE or ISO layout that uses pump 0 or 1.
                                _componentConfig.Pump(2).UseFlag = true;
                                _componentConfig.Pump(2).UnitID = unitID[0];
                                _componentConfig.Pump(3).UseFlag = true;
                                _componentConfig.Pump(3).UnitID = unitID[1];
                                _pumpMode = EnumSolventDeliveryMode.BGEx2;
                                err = CNFNO.PUMP(port);
                            }
                        }
                        break;
                    }
                case EnumComponentID.TGE:
                    {
                        // TGE only fits port 0 and needs pumps 0, 1 and 2 all free; unitID must
                        // then hold at least three entries.
                        if (port != 0)
                            break;
                        // check duplication
                        if ((_componentConfig.Pump(0).UseFlag == false) && (_componentConfig.Pump(1).UseFlag == false) && (_componentConfig.Pump(2).UseFlag == false))
                        {
                            _componentConfig.Pump(0).UseFlag = true;
                            _componentConfig.Pump(0).UnitID = unitID[0];
                            _componentConfig.Pump(1).UseFlag = true;
                            _componentConfig.Pump(1).UnitID = unitID[1];
                            _componentConfig.Pump(2).UseFlag = true;
                            _componentConfig.Pump(2).UnitID = unitID[2];
                            _pumpMode = EnumSolventDeliveryMode.TGE;
                            err = CNFNO.PUMP(port);
                        }
                        break;
                    }
                case EnumComponentID.LPGE:
                    {
                        // LPGE is accepted only on port 0 while the mode is still ISO, the
                        // constructor's starting mode, and pump 0 is free. Once a BGE or TGE has
                        // set another mode, LPGE returns -1.
                        if (port != 0)
                            break;
                        // check duplication
                        if ((_pumpMode == EnumSolventDeliveryMode.ISO) && (_componentConfig.Pump(0).UseFlag == false))
                        {
                            _componentConfig.Pump(0).UseFlag = true;
                            _componentConfig.Pump(0).UnitID = unitID[0];
                            _pumpMode = EnumSolventDeliveryMode.LPGE;
                            err = CNFNO.PUMP(port);
                        }
                        break;
                    }
                case EnumComponentID.BINPUMP:
                    {
                        // check duplication
                        if ((_pumpMode == EnumSolventDeliveryMode.BGEx2) || (_componentConfig.Pump(port).UseFlag == true))
                            break;
                        // BINPUMP follows the same rule as ISO: it is refused in BGEx2 mode or on
                        // a used pump, and it leaves _pumpMode as it is.
                        _componentConfig.Pump(port).UseFlag = true;
                        _componentConfig.Pump(port).UnitID = unitID[0];
                        err = CNFNO.PUMP(port);
                        break;
                    }
                case EnumComponentID.SAMPLER:
                    {
                        // check duplication
                        if (_componentConfig.Sampler.UseFlag == false)
                        {
                            _componentConfig.Sampler.UseFlag = true;
                            _componentConfig.Sampler.UnitID = unitID[0];
                            // The sampler has one slot and returns the fixed configuration number
                            // 9 rather than a CNFNO value.
                            err = 9;
                        }
                        break;
                    }
                case EnumComponentID.OVEN:
                    {
                        // check duplication
                        if (_componentConfig.Oven(port).UseFlag == false)
                        {
                            // Each oven port has its own slot, so two ovens on different ports are
                            // both accepted, and CNFNO.CTO maps the port to its number.
                            _componentConfig.Oven(port).UseFlag = true;
                            _componentConfig.Oven(port).UnitID = unitID[0];
                            err = (CNFNO.CTO(port));
                        }
                        break;
                    }
                case EnumComponentID.UV:
                case EnumComponentID.RF:
                case EnumComponentID.RID:
                    {
                        // port: 1ch = 0, 2ch = 1
                        // check duplication
                        if (_componentConfig.Detector(port).UseFlag == false)
                        {
                            // UV, RF and RID share the detector slots, so a UV on port 0 blocks an
                            // RF on port 0; only the port picks the slot, not the detector type.
                            _componentConfig.Detector(port).UseFlag = true;
                            _componentConfig.Detector(port).UnitID = unitID[0];
                            err = CNFNO.DET(port);
                        }
                        break;
                    }
                case EnumComponentID.AD: // vnet2
                    {
                        // check duplication
                        if (_installed_Analog[port] == false)
                        {
                            // AD channels are tracked in _installed_Analog, which holds two
                            // entries, so port must be 0 or 1 or the array access throws
                            // IndexOutOfRangeException. unitID is not read in this case.
                            _installed_Analog[port] = true;
                            err = CNFNO.AD(port); // port = 0,1: AD0, AD1
                        }
                        break;
                    }
                case EnumComponentID.SUBCON:
                    {
                        if (_componentConfig.Subcon(0).UseFlag == false)
                        {
                            // SUBCON and SUBCONB use Subcon slots 0 and 1 and return the fixed
                            // numbers 12 and 13.
                            _componentConfig.Subcon(0).UseFlag = true;
                            _componentConfig.Subcon(0).UnitID = unitID[0];
                            err = 12;
                        }
                        break;
                    }
                case EnumComponentID.SUBCONB:
                    {
                        if (_componentConfig.Subcon(1).UseFlag == false)
                        {
                            _componentConfig.Subcon(1).UseFlag = true;
                            _componentConfig.Subcon(1).UnitID = unitID[0];
                            err = 13;
                        }
                        break;
                    }
                case EnumComponentID.FRC:
                    {
                        if (_componentConfig.Frc.UseFlag == false)
                        {
                            // FRC has a single slot and returns the fixed number 11.
                            _componentConfig.Frc.UseFlag = true;
                            _componentConfig.Frc.UnitID = unitID[0];
                            err = 11;
                        }
                        break;
                    }
                case EnumComponentID.PDA:
                    {
                        if (_componentConfig.PDA.UseFlag == false)
                        {
                            // PDA has a single slot and returns the fixed number 39.
                            _componentConfig.PDA.UseFlag = true;
                            _componentConfig.PDA.UnitID = unitID[0];
                            err = 39;
                        }
                        break;
                    }
            }
            return err;
        }

        public void SetPda(Calvetix.LCDriver.CbmNet.IPdaConnection pda)
        {
            // Storing null detaches the PDA; a non-null PDA gets the current system key lock at
            // once, so it starts in the same lock state as this connection.
            _pda = pda;
            if (_pda != null)
            {
                _pda.SystemKeyLock = this.KeyLock;
            }
        }

        public void SetParameters(List<LCPAR> parameters)
        {
            // Without an open device this returns quietly: nothing is converted or written and
            // _needsUpdateLPAR is not set.
            if (!_cbmDevice.Opened)
                return;

            // 65535 is the value the constructor stores in _overlapID, so CancelOverlap runs only
            // after _overlapID has been given another value.
            if (_overlapID != 65535)
            {
                CancelOverlap();
            }

            // convert pressure unit from current setting to SI
            List<LCPAR> newLcpar = new List<LCPAR>();
            foreach (LCPAR par in parameters)
            {
                if (par.IsPressure)
                {
                    // Each pressure entry becomes a new LCPAR, so the caller's object keeps its
                    // value. Non-pressure entries go into the list as the same objects. Example:
                    // with _pressureUnit set to a unit other than MPa, a pressure value is
                    // rescaled by ConvertPressureUnitCbm before it is written.
                    LCPAR newPar = new LCPAR();
                    newPar.Code = par.Code;
                    newPar.Value = (float)UnitConverter.ConvertPressureUnitCbm(par.Value,
                        _pressureUnit,
                        EnumPressureUnit.Unit_MPa);
                    newLcpar.Add(newPar);
                }
                else
                {
                    newLcpar.Add(par);
                }
            }

            // The write happens under the _cbmDevice lock, the same object that _cbmCommand and
            // _cbmFile were built on, so it cannot interleave with other device traffic that takes
            // this lock.
            lock (_cbmDevice)
            {
                int err = _cbmFile.Open("lpar.0", 'W');
                if (err == 0)
                {
                    // LPAR.CreateFile receives the current pump mode as an int together with the
                    // converted list, so the file layout follows whatever mode ConnectModule set.
                    byte[] data = LPAR.CreateFile((int)_pumpMode, newLcpar);
                    int wrote;
                    err = _cbmFile.Write(data, 0, data.Length, out wrote);
                    _cbmFile.Close();
                }
                // _needsUpdateLPAR is set even when Open or Write returned an error, so the flag
                // records that a write was attempted, not that it succeeded.
                _needsUpdateLPAR = true;
            }
        }

        /// <summary>
        /// Same steps as the overload above, except that pressures are converted from the
        /// pressureUnit argument instead of the stored _pressureUnit.
        /// </summary>
        public void SetParameters(List<LCPAR> parameters, EnumPressureUnit pressureUnit)
        {
            if (!_cbmDevice.Opened)
                return;

            if (_overlapID != 65535)
            {
                CancelOverlap();
            }

            // convert pressure unit from given setting to SI
            List<LCPAR> newLcpar = new List<LCPAR>();
            foreach (LCPAR par in parameters)
            {
                if (par.IsPressure)
                {
                    LCPAR newPar = new LCPAR();
                    newPar.Code = par.Code;
                    newPar.Value = (float)UnitConverter.ConvertPressureUnitCbm(par.Value,
                        pressureUnit,
                        EnumPressureUnit.Unit_MPa);
                    newLcpar.Add(newPar);
                }
                else
                {
                    newLcpar.Add(par);
                }
            }

            lock (_cbmDevice)
            {
                int err = _cbmFile.Open("lpar.0", 'W');
                if (err == 0)
                {
                    byte[] data = LPAR.CreateFile((int)_pumpMode, newLcpar);
                    int wrote;
                    err = _cbmFile.Write(data, 0, data.Length, out wrote);
                    _cbmFile.Close();
                }
                _needsUpdateLPAR = true;
            }
        }


        /// <summary>
        /// Stores waitReady as the flag for this port and pushes all four flags to CTO.SEL as one
        /// bitmask. port must be 0 to 3, the length of _ctoSel. The call returns early when the
        /// device is closed or the flag already has this value, so no command is sent.
        /// </summary>
        public void SetCtoSel(int port, bool waitReady = true)
        {
            if (!_cbmDevice.Opened || _ctoSel[port] == waitReady)
                return;

            _ctoSel[port] = waitReady;
            int val = 0, err;
            int j = 0;
            // Bit j carries _ctoSel[j] while i doubles each pass: 1, 2, 4, 8. Example: flags
            // {true, false, true, false} give val = 1 + 4 = 5.
            for (int i = 1; j < 4; i *= 2)
            {
                if (_ctoSel[j])
                    val += i;
                ++j;
            }
            lock (_cbmDevice)
            {
                err = _cbmCommand.Set("CTO.SEL", val);
            }
            if (err == 0)
            {
                // UploadCtoSel runs only after the device accepted the Set, so the stored state is
                // read back only on success; on failure _ctoSel[port] keeps the new value anyway.
                UploadCtoSel();
            }
        }


        /// <summary>
        /// Only updates the in-memory _prgList and sends nothing to the device. The key is
        /// FLOWPROGRAM_START_INDEX + portNum, and a program already stored under that key is
        /// replaced rather than added again.
        /// </summary>
        public void SetFlowProgram(int portNum, LPRG program)
        {
            int number = FLOWPROGRAM_START_INDEX + portNum;

            if (_prgList.Exists(x => x.ProgramNumber == number))
            {
                _prgList.First(x => x.ProgramNumber == number).Program = program;
            }
            else
            {
                ProgramPair pair = new ProgramPair(number, program);
                _prgList.Add(pair);
            }
        }

        /// <summary>
        /// Same insert-or-replace on _prgList as SetFlowProgram, but keyed directly by the
        /// configuration number, so a cnfNo equal to FLOWPROGRAM_START_INDEX + port would share an
        /// entry with that flow program.
        /// </summary>
        public void SetProgram(int cnfNo, LPRG program)
        {
            if (_prgList.Exists(x => x.ProgramNumber == cnfNo))
            {
                _prgList.First(x => x.ProgramNumber == cnfNo).Program = program;
            }
            else
            {
                ProgramPair pair = new ProgramPair(cnfNo, program);
                _prgList.Add(pair);
            }
        }

        /// <summary>
        /// Returns null until _lelu has been set; otherwise _lelu builds the result.
        /// </summary>
        public SilElu GetSilElu()
        {
            if (_lelu != null)
            {
                return _lelu.GetSilElu();
            }
            return null;
        }

        public bool SetSilElu(SilElu silElu)
        {
            // Works on _lelu.Clone() when an LELU exists, or on a new one, then fills in defaults
            // and hands it to SetEluCnf; the return value is SetEluCnf's result.
            LELU lelu;
            if (_lelu == null)
            {
                lelu = new LELU();
            }
            else
            {
                lelu = _lelu.Clone();
            }

            // set default values
            lelu.CodePage = 65001; // utf-8
            // All sixteen Set fields are reset to -1 before silElu is applied, so any value that
            // SetSilElu does not write ends up as -1 instead of keeping a value from the existing
            // LELU.
            lelu.Set1A = -1;
            lelu.Set1B = -1;
            lelu.Set1C = -1;
            lelu.Set1D = -1;
            lelu.Set2A = -1;
            lelu.Set2B = -1;
            lelu.Set2C = -1;
            lelu.Set2D = -1;
            lelu.Set3A = -1;
            lelu.Set3B = -1;
            lelu.Set3C = -1;
            lelu.Set3D = -1;
            lelu.Set4A = -1;
            lelu.Set4B = -1;
            lelu.Set4C = -1;
            lelu.Set4D = -1;

            lelu.SetSilElu(silElu);
            return SetEluCnf(lelu);
        }

        /// <summary>
        /// Reports false while disconnected; otherwise the FRC counts as on when LMON byte 13 reads
        /// 0. Setting it while disconnected is silently ignored.
        /// </summary>
        public bool FrcOn
        {
            get
            {
                if (!Connected)
                {
                    return false;
                }
                return (_lmon.GetUI1(13) == 0);
            }
            set
            {
                if (!Connected)
                    return;

                SetFrcOn(value);
            }
        }

        internal EnumSystemCheckState SystemCheckRunState
        {
            get
            {
                // While disconnected this always reports Idle, whatever the stored state is.
                if (!Connected)
                {
                    return EnumSystemCheckState.Idle;
                }
                // _systemCheckRunState keeps its last value after a disconnect, so
                // GetSystemCheckResult, which reads the field directly, can still see it.
                return _systemCheckRunState;
            }
        }

        internal string SystemCheckLastResult
        {
            get { return _systemCheckLastResult; }
        }

        internal string SystemCheckLastDateChecked
        {
            get { return _systemCheckLastDateChecked; }
        }

        /// <summary>
        /// Returns false without starting anything if the connection is down, in error, busy, not
        /// ready, or a check is already running. true only means the run was requested.
        /// </summary>
        internal bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType)
        {
            if (!Connected)
            {
                return false;
            }
            if (this.IsError)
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

            // Mode, report type and the component list are filled in before the start event is
            // set, so the code that picks up the event sees a complete setup.
            _systemCheck.Mode = mode;
            _systemCheck.ReportType = reportType;

            List<SystemCheckComponent> checkComponents = new List<SystemCheckComponent>();
            var components = _componentConfig.GetSystemCheckComponents();
            // StrictCheck is passed as the vanto flag, so each component's estimated time comes
            // from the strict-check figures in LCID.GetEstimatedTimeForVPReport.
            bool vanto = (mode == EnumSystemCheckMode.StrictCheck);

            foreach (var component in components)
            {
                var checkComponent = new SystemCheckComponent();
                checkComponent.Name = component.Name;
                checkComponent.EstimatedTime = LCID.GetEstimatedTimeForVPReport(component.ID, vanto);
                checkComponents.Add(checkComponent);
            }

            _systemCheck.CheckComponents = checkComponents.ToArray();

            // The start event is an AutoResetEvent, so one Set wakes one waiter, and repeated
            // calls before it is consumed still count as one.
            _systemCheckStartEvent.Set();
            return true;
        }

        internal void CancelSystemCheck()
        {
            if (!Connected)
            {
                return;
            }
            // The cancel event is only set while the state is Running; a cancel sent before the
            // run starts or after it ends has no effect.
            if (_systemCheckRunState == EnumSystemCheckState.Running)
            {
                _systemCheckCancelEvent.Set();
            }
        }

        internal SystemCheckReportData GetSystemCheckResult()
        {
            // A result is returned only in the Idle state, otherwise null.
            if (_systemCheckRunState == EnumSystemCheckState.Idle)
            {
                return _systemCheck.Result;
            }
            return null;
        }

        /// <summary>
        /// Returns null unless a check is running. Otherwise it wraps the current component list
        /// and returns a clone, so callers do not hold the table that the running check uses.
        /// </summary>
        internal SystemCheckTimeTable GetSystemCheckTimeTable()
        {
            if (this.IsSystemCheckRunning)
            {
                var table = new SystemCheckTimeTable()
                {
                    Components = _systemCheck.CheckComponents
                };
                return (SystemCheckTimeTable)table.Clone();
            }
            return null;
        }

        internal SystemCheckProgress GetSystemCheckProgress()
        {
            if (this.IsSystemCheckRunning)
            {
                int step, startTime;
                // Step and start time are read together under the _systemCheck lock so they belong
                // to the same step.
                lock (_systemCheck)
                {
                    step = _systemCheck.CurrentIndex;
                    startTime = _systemCheck.CurrentStartTime;
                }
                
                // Masking with Int32.MaxValue keeps the tick count non-negative. When it wraps
                // below startTime, the gap is counted across the wrap. Example: startTime
                // 2147483000 and now 500 give 2147483647 - 2147483000 + 500 = 1147 ms.
                int now = Environment.TickCount & Int32.MaxValue;
                int elapsed = (now >= startTime) ? (now - startTime) : (Int32.MaxValue - startTime + now);
                
                return new SystemCheckProgress()
                {
                    CurrentStep = step,
                    CurrentElapsed = elapsed
                };

            }
            return null;
        }

        /// <summary>
        /// Same preconditions as DoSystemCheck, except the running check is IsAutoPurgeRunning;
        /// returns false on any failed check and true once the start event is set.
        /// </summary>
        internal bool DoAutoPurge(bool isStandAlone)
        {
            if (!Connected)
            {
                return false;
            }
            if (this.IsAutoPurgeRunning)
            {
                return false;
            }
            if (this.IsError)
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
        /// Line numbers go into a queue under its own lock before the event is set, so several
        /// cancels made between wake-ups are all kept even though the AutoResetEvent collapses the
        /// signals into one. Calls made outside the Run state are dropped.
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

        internal AutoPurgeStatusData GetAutoPurgeStatus()
        {
            return _autoPurge.Status;
        }
        #endregion

        /// <summary>
        /// Cleared at the start of every Connect call.
        /// </summary>
        private string _connectKeyInfo = "";

        #region Constructor and Destructor
        /// <summary>
        /// All state is set up here. Then six background threads are started: system check, auto
        /// purge, shutdown, comm error, CBM error and key operation. Because IsBackground is true,
        /// they do not keep the process alive.
        /// </summary>
        public CbmConnection()
        {
            _connected = false;
            _errorStatus = 0;
            _notReadyStatus = 0;
            _waitRackNo = -1;
            _waitRackCode = -1;
            _injectionID = 0;
            // 0xffff is the same value SetParameters compares with 65535 before calling
            // CancelOverlap.
            _overlapID = 0xffff;
            _overlapTableDownloaded = false;
            _nextSilTbl = null;
            _previewRun = false;
            _localTable = new int[12];
            // All twelve entries of _localTable start at -1.
            for (int i = 0; i < 12; ++i)
                _localTable[i] = -1;
            _keyLock = false;
            _address = String.Empty;
            _monitorCycle = 1000;
            _componentConfig = new ComponentConfig();
            _installed_Analog = new bool[2] { false, false };
            // The pump mode starts as ISO, which is the only mode in which ConnectModule accepts
            // LPGE.
            _pumpMode = EnumSolventDeliveryMode.ISO;
            _pressureUnit = EnumPressureUnit.Unit_MPa;
            _ctoSel = new bool[4];

            _wsaProt = new WSAProtNET();
            // _cbmCommand and _cbmFile both wrap this one device object, which is also what the
            // code locks on around file and command traffic.
            _cbmDevice = new CBMDevice(bDemoMode: false);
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
            // Every one of the eleven buffer slots gets its own LBUF and ADBuf objects, starts
            // unused and stopped, and has an acquisition end time of 3; only slot 6 gets a
            // sampling rate of 1000.
            for (int i = 0; i < 11; ++i)
            {
                _lbuf[i] = new LBUF();
                _dataBuffer[i] = new ADBuf();
                _bufUse[i] = false;
                _bufRunning[i] = false;
                _smpRate[i] = (i == 6) ? 1000 : FLOWPROGRAM_START_INDEX;   // 6マイクロ誤差対応
                _acqEndTime[i] = 3;
            }
            _lbufSt = new LBufSt();
            // The buffer status object starts with the same pressure unit as the connection, MPa.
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
            _stopTime = 1; // NORMAL_STOP

            _systemCheckRunState = EnumSystemCheckState.Idle;
            _systemCheckRunning = false;
            _systemCheck = new CbmSystemCheck(this);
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

            // The queue and thread are created before OnCbmCommError is subscribed, so a
            // communication error raised by the device already has a queue and a consumer.
            _commErrorQueue = new Queue<int>();
            _commErrorThreadEvent = new AutoResetEvent(false);
            _commErrorThread = new Thread(new ThreadStart(CommErrorThreadProc));
            _commErrorThread.IsBackground = true;
            _commErrorThread.Start();
            _cbmDevice.CommErrorEvent += OnCbmCommError;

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

        ~CbmConnection()
        {
            // The finalizer passes false, following the usual dispose pattern for a call from the
            // finalizer.
            Dispose(false);
        }
        #endregion

        #region Check Config
        /// <summary>
        /// Returns true only when the Syscon is present and the used slots have no gaps: pumps and
        /// ovens must be used from index 0 upward, detector 1 needs detector 0, and Subcon B needs
        /// Subcon A.
        /// </summary>
        public bool CheckConfig()
        {
            bool bRet = true;

            if (_componentConfig.Syscon.UseFlag == false)
            {
                return false;
            }

            int count = 0;
            // The code counts used pumps, then requires the first that many indices to be used.
            // Example: pumps 0 and 2 used give count 2; pump 1 is unused, so the result is false.
            for (int i = 0; i < 4; i++)
            {
                if (_componentConfig.Pump(i).UseFlag == true)
                {
                    count++;
                }
            }
            for (int i = 0; i < count; i++)
            {
                if (_componentConfig.Pump(i).UseFlag == false)
                {
                    return false;
                }
            }

            // The oven check uses the same count-then-prefix test as the pumps.
            count = 0;
            for (int i = 0; i < 4; i++)
            {
                if (_componentConfig.Oven(i).UseFlag == true)
                {
                    count++;
                }
            }
            for (int i = 0; i < count; i++)
            {
                if (_componentConfig.Oven(i).UseFlag == false)
                {
                    return false;
                }
            }

            if (_componentConfig.Detector(1).UseFlag)
            {
                if (_componentConfig.Detector(0).UseFlag == false)
                {
                    return false;
                }
            }

            if (_componentConfig.Subcon(1).UseFlag)
            {
                if (_componentConfig.Subcon(0).UseFlag == false)
                {
                    return false;
                }
            }


            return bRet;
        }

        #endregion

        #region Start/End Communication
        /// <summary>
        /// Each step runs only while err is still 0, so the first failure skips all later steps and
        /// falls through to the closing branch. The result is the new _connected value.
        /// </summary>
        public bool Connect()
        {
            _connectKeyInfo = "";
            int err = _cbmDevice.Open(_address, _wsaProt);
            if (err == 0)
            {
                err = _cbmCommand.Exec("FIX.CH -1");
                // The thread pauses for 800 ms after the first FIX.CH command before any further
                // traffic.
                Thread.Sleep(800);
            }
            if (err == 0)
            {
                string handleId;
                err = _cbmCommand.GetHandleID(out handleId);
                // The handle ID must contain CBM20A; any other device turns a successful read into
                // err = -1, and the connection is closed.
                if ((err == 0) && (!handleId.Contains("CBM20A")))
                {
                    err = -1;
                }
                if (err == 0)
                {
                    err = _cbmCommand.Exec("SETCBM");
                }
            }

            if (err == 0)
            {
                string pdaAddress = string.Empty;
                err = _cbmCommand.Exec("FIX.CH 1");
                if (err == 0)
                {
                    err = _cbmFile.Open("lcnf.", 'R');
                }
                if (err == 0)
                {
                    byte[] byteArray;
                    err = _cbmFile.Read(out byteArray);
                    _cbmFile.Close();
                    // LCNF.FromByteArray is called only after Read reported success, and Close
                    // runs whichever way Read went.
                    _lcnf = LCNF.FromByteArray(byteArray);
                }
                if (err == 0)
                {
                    err = GetPdaAddress(out pdaAddress);
                }
                if (err == 0)
                {
                    // The old component table is cleared before the device's LCNF and PDA address
                    // are loaded into it, then CheckLCCnf compares the result.
                    _componentConfig.ClearLCnf();
                    _componentConfig.SetLCnf(_lcnf);
                    _componentConfig.SetPdaAddress(pdaAddress);
                    err = CheckLCCnf();
                }
                if (err == 0)
                {
                    // The highest monitor level the device reports is chosen: level 3 over 2, 2
                    // over 1, and 1 when only the base attribute is present; without the base
                    // attribute LMONLVL is not sent.
                    if (_lcnf.SclInf.CheckCbmAttr(CbmAttr.ATTR_CBM_LMONLVL))
                    {
                        if (_lcnf.SclInf.CheckCbmAttr(CbmAttr.ATTR_CBM_LMONLVL3))
                        {
                            err = _cbmCommand.Set("LMONLVL", 3);
                        }
                        else if (_lcnf.SclInf.CheckCbmAttr(CbmAttr.ATTR_CBM_LMONLVL2))
                        {
                            err = _cbmCommand.Set("LMONLVL", 2);
                        }
                        else
                        {
                            err = _cbmCommand.Set("LMONLVL", 1);
                        }
                    }
                }
                if (err == 0)
                {
                    if (_lcnf.SclInf.CheckCbmAttr(CbmAttr.ATTR_CBM_LBUFLVL))
                    {
                        // The buffer level is set to 0 on the device and mirrored in _lbufSt.Level
                        // so both sides agree.
                        err = _cbmCommand.Set("LBUFLVL", 0);
                        _lbufSt.Level = 0;
                    }
                }
                if (err == 0)
                {
                    if (_lcnf.SclInf.CheckCbmAttr(CbmAttr.ATTR_CBM_SECEXT))
                    {
                        err = SetupSecurityExtension();
                    }
                }
            }

            if (err == 0)
            {
                err = CheckConnetionKey();
            }

            if (err == 0)
            {
                // VNET2 for Auxiliary info (auxCnf)
                float value;
                // Each auxiliary value is stored only after its Get succeeded, and the next Get
                // runs only if the previous one did.
                err = _cbmCommand.Get("SLOOP.V", out value);
                if (err == 0)
                {
                    _auxCnf.MaximumInjectionVolume = value;
                }
                if (err == 0)
                {
                    err = _cbmCommand.Get("VLOOP.V", out value);
                }
                if (err == 0)
                {
                    _auxCnf.NeedleLoopVolume = value;
                }
                if (err == 0)
                {
                    err = _cbmCommand.Get("VLV.LPV", out value);
                }
                if (err == 0)
                {
                    _auxCnf.ValveLoopVolume = value;
                }
                if (err == 0)
                {
                    err = _cbmFile.Open("lmon.", 'R');
                    if (err == 0)
                    {
                        err = _cbmFile.Read(_lmon.Buffer, _lmon.Buffer.Length);
                        _cbmFile.Close();
                    }
                }
                if (err == 0)
                {
                    // RackOrder is 1 when bit 0x2 of STATUS4 in the freshly read LMON is set, and
                    // 0 otherwise.
                    _auxCnf.RackOrder = (_lmon.STATUS4 & 0x2) != 0 ? 1 : 0;
                }
            }

            if (err == 0)
            {
                // SLVMOD is sent after the configuration and auxiliary values are read.
                err = _cbmCommand.Set("SLVMOD", (int)GetSlvMod());
            }

            if (err == 0)
            {
                err = UploadEnvPar();
            }

            if (err == 0)
            {
                err = DownloadEnvPar();
            }

            if (err == 0)
            {
                // The current parameter file is read back into _lpar, the same file name that
                // SetParameters later writes.
                err = _cbmFile.Open("lpar.0", 'R');
                if (err == 0)
                {
                    byte[] data;
                    err = _cbmFile.Read(out data);
                    _cbmFile.Close();
                    if (err == 0)
                    {
                        _lpar = LPAR.FromByteArray(data);
                    }
                }
            }

            if (err == 0)
            {
                err = UploadCtoSel();
            }

            if (err == 0)
            {
                err = UploadSilPar();
            }

            if (err == 0)
            {
                err = UploadRckInf();
            }

            if (err == 0)
            {
                err = UploadEluCnf();
            }

            if (err == 0)
            {
                err = LoadLPIF();
            }

            if (err == 0)
            {
                err = DownloadChkPar();
            }

            if (err == 0)
            {
                CheckCtoStatus();
            }

            // Only a full success sends BUFEND and starts the status monitor and system check
            // support. Any failure sends FIX.CH -1 and closes the device instead.
            if (err == 0)
            {
                _cbmCommand.Exec("BUFEND");
                StartStatusMonitor();
                InitializeSystemCheck();
            }
            else
            {
                _cbmCommand.Exec("FIX.CH -1");
                _cbmDevice.Close();
            }
            // The key lock and overlap injection flags are reset whatever the outcome, so a new
            // connection never inherits them.
            _keyLock = false;
            _enableOverlapInjection = false;
            _connected = (err == 0);
            return _connected;
        }

        public void Disconnect()
        {
            // Buffering and the monitor stop before the channel is released and the device closed,
            // so no worker is left using a closed device. Connected is not checked first, so this
            // also runs on an unconnected instance.
            StopDataBuffering();
            _monitorDataBuffer.Reset();

            StopStatusMonitor();
            TerminateSystemCheck();

            _cbmCommand.Exec("FIX.CH -1");
            _cbmDevice.Close();
            _connected = false;
        }
        #endregion
    }
}
