namespace Calvetix.LCDriver.LCBase
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Calvetix.LCDriver.CbmNet;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.DataHelper;

    /// <summary>
    /// Demo engine Class
    /// </summary>
    public class DemoEngine : ICbmConnection_CBM20A, IDisposable
    {
        /// <summary>
        /// callback comm error event
        /// </summary>
        public event CbmCommErrorEventHandler CbmCommErrorEvent;

        /// <summary>
        /// callback cbm error event
        /// </summary>
        public event CbmErrorEventHandler CbmErrorEvent;

        /// <summary>
        /// callback cbm key operation event
        /// </summary>
        public event CbmKeyOperationEventHandler CbmKeyOperationEvent;

        /// <summary>
        /// callback pressure unit changed event
        /// </summary>
        public event PressureUnitChangedEventHandler PressureUnitChanged;

        /// <summary>
        /// callback buffer data received event
        /// </summary>
        public event BufferDataReceivedEventHandler BufferDataReceived;

        /// <summary>
        /// callback monitor data received event
        /// </summary>
        public event MonitorDataReceivedEventHandler MonitorDataReceived;

        /// <summary>
        /// callback method data received event
        /// </summary>
        public event MethodDataReceivedEventHandler MethodDataReceived;

        /// <summary>
        /// Auxiliary configuration values that start at zero. The setters are internal, so only
        /// this assembly can change them.
        /// </summary>
        private class CbmAuxConfig : ICbmAuxConfig
        {
            private double _maximumInjectionVolume;
            private double _needleLoopVolume;
            private double _valveLoopVolume;
            private int _rackOrder;

            public double MaximumInjectionVolume
            {
                get
                {
                    return _maximumInjectionVolume;
                }
                internal set
                {
                    _maximumInjectionVolume = value;
                }
            }

            public double NeedleLoopVolume
            {
                get
                {
                    return _needleLoopVolume;
                }
                internal set
                {
                    _needleLoopVolume = value;
                }
            }

            public double ValveLoopVolume
            {
                get
                {
                    return _valveLoopVolume;
                }
                internal set
                {
                    _valveLoopVolume = value;
                }
            }

            public int RackOrder
            {
                get
                {
                    return _rackOrder;
                }
                internal set
                {
                    _rackOrder = value;
                }
            }

            public CbmAuxConfig()
            {
                _maximumInjectionVolume = 0;
                _needleLoopVolume = 0;
                _valveLoopVolume = 0;
                _rackOrder = 0;
            }
        }

        /// <summary>
        /// Holds system check state, but every action forwards to the owning DemoEngine, which
        /// never starts a check.
        /// </summary>
        private class CbmSystemCheck : ICbmSystemCheck
        {
            private DemoEngine _parent;

            private EnumSystemCheckMode _mode;
            private FlagSystemCheckReportType _reportType;

            private EnumSystemCheckState _state;
            private string _lastResult;
            private string _lastDateChecked;

            // internal data
            private SystemCheckReportData _result;
            private SystemCheckComponent[] _checkComponents;
            private int _currentIndex;
            private int _currentStartTime;

            public EnumSystemCheckMode Mode
            {
                get
                {
                    return _mode;
                }
                set
                {
                    _mode = value;
                }
            }

            public FlagSystemCheckReportType ReportType
            {
                get
                {
                    return _reportType;
                }
                set
                {
                    _reportType = value;
                }
            }

            public EnumSystemCheckState State
            {
                get
                {
                    return _state;
                }
                set
                {
                    _state = value;
                }
            }

            public string LastResult
            {
                get
                {
                    return _lastResult;
                }
                set
                {
                    _lastResult = value;
                }
            }

            public string LastDateChecked
            {
                get
                {
                    return _lastDateChecked;
                }
                set
                {
                    _lastDateChecked = value;
                }
            }

            public SystemCheckReportData Result
            {
                get
                {
                    return _result;
                }
                set
                {
                    _result = value;
                }
            }

            public SystemCheckComponent[] CheckComponents
            {
                get
                {
                    return _checkComponents;
                }
                set
                {
                    _checkComponents = value;
                }
            }

            public int CurrentIndex
            {
                get
                {
                    return _currentIndex;
                }
                set
                {
                    _currentIndex = value;
                }
            }

            public int CurrentStartTime
            {
                get
                {
                    return _currentStartTime;
                }
                set
                {
                    _currentStartTime = value;
                }
            }

            public CbmSystemCheck(DemoEngine parent)
            {
                _parent = parent;
                // Starts in Check mode and the Idle state, with no result and no components.
                _mode = EnumSystemCheckMode.Check;
                _state = EnumSystemCheckState.Idle;
                _result = null;
                _checkComponents = null;
                _currentIndex = 0;
                _currentStartTime = 0;
            }

            public bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType)
            {
                return _parent.DoSystemCheck(mode, reportType);
            }

            public void CancelSystemCheck()
            {
                _parent.CancelSystemCheck();
            }

            public SystemCheckReportData GetResult()
            {
                return _parent.GetSystemCheckResult();
            }

            public SystemCheckTimeTable GetTimeTable()
            {
                return _parent.GetSystemCheckTimeTable();
            }

            public SystemCheckProgress GetProgress()
            {
                return _parent.GetSystemCheckProgress();
            }
        }

        /// <summary>
        /// Holds auto purge state. Start and cancel forward to the owning DemoEngine.
        /// </summary>
        private class CbmAutoPurge : ICbmAutoPurge
        {
            private DemoEngine _parent;

            private EnumAutoPurgeRunState _state;
            private AutoPurgeStatusData _status;
            private AutoPurgeMethodData _method;
            private int _currentStartTime;
            private int _currentElapsedTime;

            private bool _executeBeforeRun;
            private bool _isStandAlone;

            public int CurrentStartTime
            {
                get
                {
                    return _currentStartTime;
                }
                set
                {
                    _currentStartTime = value;
                }
            }

            public int CurrentElapsedTime
            {
                get
                {
                    return _currentElapsedTime;
                }
                set
                {
                    _currentElapsedTime = value;
                }
            }

            public void InitializeStatus()
            {
                // Resets everything to zero and idle. LineStatus must hold at least 9 entries and
                // SamplerStatus at least 4, or IndexOutOfRangeException is thrown.
                _status.Progress = 0;
                _status.RemainTime = 0;
                _status.TotalTime = 0;
                for (var i = 0; i < 9; ++i)
                {
                    _status.LineStatus[i] = EnumAutoPurgeStatus.None;
                }
                for (var i = 0; i < 4; ++i)
                {
                    _status.SamplerStatus[i] = EnumAutoPurgeStatus.None;
                }
            }

            public CbmAutoPurge(DemoEngine parent)
            {
                _parent = parent;
                _executeBeforeRun = false;
                // Starts in the Done state, not flagged to run before an analysis.
                _state = EnumAutoPurgeRunState.Done;
                _status = new AutoPurgeStatusData();
                _method = new AutoPurgeMethodData();
            }

            public bool DoAutoPurge(bool isStandAlone)
            {
                return _parent.DoAutoPurge(isStandAlone);
            }

            public void CancelAutoPurge(int line)
            {
                _parent.CancelAutoPurge(line);
            }

            public EnumAutoPurgeRunState State
            {
                get
                {
                    return _state;
                }
                set
                {
                    _state = value;
                }
            }

            public AutoPurgeStatusData Status
            {
                get
                {
                    return _status;
                }
                set
                {
                    _status = value;
                }
            }

            public AutoPurgeMethodData Method
            {
                get
                {
                    return _method;
                }
                set
                {
                    _method = value;
                }
            }

            public bool IsStandAlone
            {
                get
                {
                    return _isStandAlone;
                }
                set
                {
                    _isStandAlone = value;
                }
            }

            public bool ExecuteBeforeRun
            {
                get
                {
                    return _executeBeforeRun;
                }
                set
                {
                    _executeBeforeRun = value;
                }
            }
        }

        /// <summary>
        /// minimum stop time
        /// </summary>
        private const int MINSTOPTIME = 1;
        /// <summary>
        /// minimum acquisition end time
        /// </summary>
        private const int MINACQUISITIONTIME = 3;
        /// <summary>
        /// programs set by SetFlowProgram are kept under this number plus the port, as the
        /// controller link numbers them
        /// </summary>
        private const int FLOWPROGRAM_START_INDEX = 100;
        /// <summary>
        /// number of parameter codes the parameter table holds
        /// </summary>
        private const int NUMPARAMETERS = 393;

        /// <summary>
        /// Start values (code, value) of a fluorescence detector on port A and B, as the FLD's
        /// default method sets them: excitation 350 nm, emission 450 nm, gain, sensitivity and
        /// recorder range 1, response 4, lamp on, one wavelength channel.
        /// </summary>
        private static readonly int[][] RFSTARTVALUES = {
            new int[] { 17, 350, 18, 450, 20, 1, 21, 1, 23, 1, 25, 4, 31, 1, 254, 1 },
            new int[] { 34, 350, 35, 450, 37, 1, 38, 1, 40, 1, 42, 4, 48, 1, 257, 1 } };
        /// <summary>
        /// Start values (code, value) of ovens A to D, as the oven's default method sets them:
        /// 40 degC with an upper limit of 85 degC.
        /// </summary>
        private static readonly int[][] OVENSTARTVALUES = {
            new int[] { 49, 40, 63, 85 }, new int[] { 176, 40, 258, 85 },
            new int[] { 177, 40, 259, 85 }, new int[] { 178, 40, 260, 85 } };

        private bool _connected;
        private int _errorStatus;
        private int _notReadyStatus;

        private int[] _localTable;

        private bool _keyLock;

        private LENV _lenv;
        private LCNF _lcnf;
        private CbmAuxConfig _auxCnf;
        private LMON _lmon;
        private LPAR _lpar;
        private LCHK _lchk;
        private LRCK _lrck;
        private LELU _lelu;

        private bool[] _bufUse;
        private int[] _smpRate;
        private int[] _acqEndTime;
        private int _stopTime;

        // Module Parameter
        private EnumSolventDeliveryMode _pumpMode;
        private EnumPressureUnit _pressureUnit;

        private DMBuf[] _dataBuffer;
        private DMBufSt _stLogBuffer;

        // Instrument Parameter
        private LENV _envPar;
        private LTBL _silPar;
        private LTBL _ovlPar;
        private SilTbl _silTbl;
        private SilTbl _ovlTbl;
        private LPRP[] _preProg;
        private Dictionary<int, LPRG> _programs;
        private IPdaConnection _pda;

        private bool _syncInj;
        private bool _useSIL;
        private bool _useFRC;
        private bool _enableOverlapInjection;
        private bool _autoZero1;
        private bool _autoZero2;

        private bool[] _ctoSel;

        private CbmAutoPurge _autoPurge;
        private CbmSystemCheck _systemCheck;

        private ComponentConfig _componentConfig;

        private bool[] _installed_Analog;

        private bool _sleep;
        private bool _activate;
        private bool _pumpOn;
        private bool _ovenOn;
        private bool _frcOn;
        private bool _powerOffAfterShutDown;
        private bool _sequenceRunning;

        /// <summary>
        /// Each Fire helper checks for null, so raising an event with no subscribers does nothing.
        /// </summary>
        private void FireCbmCommErrorEvent(int code)
        {
            if (CbmCommErrorEvent != null)
                CbmCommErrorEvent(code);
        }

        private void FireCbmErrorEvent(int code, LERR error)
        {
            if (CbmErrorEvent != null)
                CbmErrorEvent(code, error);
        }

        private void FireCbmKeyOperationEvent(LCEvent keyOp)
        {
            if (CbmKeyOperationEvent != null)
                CbmKeyOperationEvent(keyOp);
        }

        private void FireBufferDataReceived(int chNo)
        {
            if (BufferDataReceived != null)
                BufferDataReceived(chNo);
        }

        private void FireMonitorDataReceived()
        {
            if (MonitorDataReceived != null)
                MonitorDataReceived();
        }

        private void FireMethodDataReceived()
        {
            if (MethodDataReceived != null)
                MethodDataReceived();
        }

        /// <summary>
        /// get and set the flag for solvent delivery mode control
        /// </summary>
        public EnumSolventDeliveryMode SlvMod
        {
            get
            {
                return _pumpMode;
            }
            set
            {
                _pumpMode = value;
            }
        }

        /// <summary>
        /// get and set pressure unit
        /// </summary>
        public EnumPressureUnit PressureUnit
        {
            get
            {
                return _pressureUnit;
            }
            set
            {
                _pressureUnit = value;
                // The event is raised on every assignment, even when the value is unchanged. It
                // fires after the field is written, so handlers read the new unit.
                if (PressureUnitChanged != null)
                    PressureUnitChanged(_pressureUnit);
            }
        }

        /// <summary>
        /// get and set the flag for synchronous injection control
        /// </summary>
        public bool SyncInj
        {
            get
            {
                return _syncInj;
            }
            set
            {
                _syncInj = value;
            }
        }

        /// <summary>
        /// get and set the flag for SIL function control
        /// </summary>
        public bool UseSIL
        {
            get
            {
                return _useSIL;
            }
            set
            {
                _useSIL = value;
            }
        }

        /// <summary>
        /// get and set the flag for FRC function control
        /// </summary>
        public bool UseFRC
        {
            get
            {
                return _useFRC;
            }
            set
            {
                _useFRC = value;
            }
        }

        /// <summary>
        /// get and set the flag for overlaps injection function control
        /// </summary>
        public bool EnableOverlapInjection
        {
            get
            {
                return _enableOverlapInjection;
            }

            set
            {
                _enableOverlapInjection = value;
            }
        }

        /// <summary>
        /// get and set pump stop time
        /// </summary>
        public int StopTime
        {
            get
            {
                return _stopTime;
            }
            set
            {
                _stopTime = value;
            }
        }

        /// <summary>
        /// get the communication status with LCsolution control server
        /// </summary>
        public bool Connected
        {
            get { return _connected; }
        }

        /// <summary>
        /// get the error stats code from LCsolution control server
        /// </summary>
        public int ErrorStatus
        {
            get { return _errorStatus; }
        }

        /// <summary>
        /// get the status from LCsolution control server
        /// </summary>
        public int NotReadyStatus
        {
            get { return _notReadyStatus; }
        }

        /// <summary>
        /// get true if the instrument status is busy.
        /// </summary>
        public bool IsBusy
        {
            // This is a fixed answer: never busy, and none of the shown settings change it.
            get { return false; }
        }

        /// <summary>
        /// get true if the instrument status is ready.
        /// </summary>
        public bool IsReady
        {
            // This is a fixed answer: always ready.
            get { return true; }
        }

        /// <summary>
        /// get true if the instrument status is error.
        /// </summary>
        public bool IsError
        {
            // This is a fixed answer: never in error.
            get { return false; }
        }

        /// <summary>
        /// get and set lock status
        /// </summary>
        public bool KeyLock
        {
            get
            {
                return _keyLock;
            }

            set
            {
                _keyLock = value;
            }
        }

        /// <summary>
        /// get true if a wait signal(input level1) is sending.
        /// </summary>
        public bool WaitRack
        {
            get { return false; }
        }

        /// <summary>
        /// get true if overlap injection is switched
        /// </summary>
        public bool InjectionOverlapped
        {
            get { return false; }
        }

        /// <summary>
        /// get the configuration information
        /// </summary>
        public LCNF Cnf
        {
            get { return _lcnf; }
        }

        /// <summary>
        /// get the stuts information of each component
        /// </summary>
        public LcnfSt StInf(int cnfNo)
        {
            // Returns null for every cnfNo.
            return null;
        }

        /// <summary>
        /// get the flag indicating whether the component exists or not
        /// </summary>
        public bool StUseFlag(int cnfNo)
        {
            // Returns false for every cnfNo, whatever ConnectModule has recorded.
            return false;
        }

        /// <summary>
        /// get the auxiliary configuration
        /// </summary>
        public ICbmAuxConfig AuxConfig
        {
            get { return _auxCnf; }
        }

        /// <summary>
        /// get connected PDA server name
        /// </summary>
        public string PdaServerName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// get the environment setting parameter
        /// </summary>
        public LENV Env
        {
            get { return _envPar ?? _lenv; }
        }

        /// <summary>
        /// get the monitoring parameter
        /// </summary>
        public LMON Mon
        {
            get { return _lmon; }
        }

        /// <summary>
        /// get the setting parameter
        /// </summary>
        public LPAR Par
        {
            get { return _lpar; }
        }

        /// <summary>
        /// get the silupile parameter
        /// </summary>
        public LTBL SilPar
        {
            get { return _silPar; }
        }

        /// <summary>
        /// get the chack condition
        /// </summary>
        public LCHK ChkPar
        {
            get { return _lchk; }
        }

        /// <summary>
        /// get the Rack information
        /// </summary>
        public LRCK Rck
        {
            get { return _lrck; }
        }

        /// <summary>
        /// get the Elution information
        /// </summary>
        public LELU Elu
        {
            get { return _lelu; }
        }

        /// <summary>
        /// system check object
        /// </summary>
        public ICbmSystemCheck SystemCheck
        {
            get { return _systemCheck; }
        }

        /// <summary>
        /// auto purge object
        /// </summary>
        public ICbmAutoPurge AutoPurge
        {
            get { return _autoPurge; }
        }

        /// <summary>
        /// get correspondence DataBuffer
        /// </summary>
        /// <param name="chNo">Channel No.(Flow, Pump1-4, Detector1-4, Analog1-2)</param>
        /// <returns>Trace data buffer</returns>
        public ITraceDataBuffer GetDataBuffer(int chNo)
        {
            // There is no range check, so chNo outside 0 to 10 throws IndexOutOfRangeException.
            return _dataBuffer[chNo];
        }

        /// <summary>
        /// get correspondence Status log buffer
        /// </summary>
        /// <param name="index">Channel No.(0-2)</param>
        /// <returns>Trace data buffer</returns>
        public ITraceDataBuffer GetStLogBuffer(int index)
        {
            // The index range is enforced by the status log buffer, not here.
            return _stLogBuffer.GetDataBuffer(index);
        }

        /// <summary>
        /// get monitor DataBuffer
        /// </summary>
        /// <param name="index">Monitor data index</param>
        /// <returns>Monitor data buffer</returns>
        public IMonitorTraceDataBuffer GetMonitorDataBuffer(int index)
        {
            // This throws on every call, unlike the other unsupported members, which return a
            // default value.
            throw ExceptionHelper.CreateNotImplementedException(true);
        }

        /// <summary>
        /// set setting parameters
        /// </summary>
        /// <param name="parameters">list of parameters</param>
        public void SetParameters(List<LCPAR> parameters)
        {
            SetParameters(parameters, _pressureUnit);
        }

        /// <summary>
        /// set setting parameters
        /// </summary>
        /// <param name="parameters">list of parameters</param>
        /// <param name="pressureUnit">pressure unit</param>
        public void SetParameters(List<LCPAR> parameters, EnumPressureUnit pressureUnit)
        {
            // The table keeps pressures in MPa, as the controller does. The values are written
            // over the table as a parameter file, so codes not in the list keep their values.
            List<LCPAR> pars = parameters.Select(par => par.IsPressure ? new LCPAR() { Code = par.Code,
                Value = (float)UnitConverter.ConvertPressureUnitCbm(par.Value, pressureUnit, EnumPressureUnit.Unit_MPa) } : par).ToList();
            byte[] data = LPAR.CreateFile((int)_pumpMode, pars);
            Array.Copy(data, _lpar.Buffer, Math.Min(data.Length, _lpar.Buffer.Length));
            _lpar.Update(true);
        }

        /// <summary>
        /// set valve port for CTO
        /// </summary>
        /// <param name="port">Selection valve port</param>
        /// <param name="waitReady">Whether send check condition and wait for ready</param>
        public void SetCtoSel(int port, bool waitReady = true)
        {
            _ctoSel[port] = waitReady;
        }

        /// <summary>
        /// set analog/detector parameter
        /// </summary>
        /// <param name="cnfNo">sequence No.</param>
        /// <param name="program">
        ///   set "Parameters of start program" of analog , otherwise set analog/detector parameter
        /// </param>
        public void SetProgram(int cnfNo, LPRG program)
        {
            // One program is kept per number; a later one replaces it.
            _programs[cnfNo] = program;
        }

        /// <summary>
        /// set Analog DAD(Analog Detector)/SPD-M(Single Photodiode Detector for Multi Wavelengths)parameter
        /// </summary>
        /// <param name="portNum">
        ///   set 0 if the analog is 1ch(Nexera X2 SPDDAD), set 0 or 1 if the analog is 2ch(Nexera X2 SPDDAD)
        /// </param>
        /// <param name="program">analog parameter val</param>
        public void SetFlowProgram(int portNum, LPRG program)
        {
            _programs[FLOWPROGRAM_START_INDEX + portNum] = program;
        }

        /// <summary>
        /// set Environment Setting.
        /// </summary>
        /// <param name="envPar">Environment setting parameter</param>
        public void SetEnvPar(LENV envPar)
        {
            // Env returns the value set from now on.
            _envPar = envPar;
        }

        /// <summary>
        /// set Silupuile Parameter.
        /// </summary>
        /// <param name="paramList">cnf list for Silupile.</param>
        public void SetSilPar(List<SilPar> paramList)
        {
            foreach (SilPar param in paramList)
                _silPar.SetSilPar(param);
        }

        /// <summary>
        /// set Silupile table.
        /// </summary>
        /// <param name="silTbl">Silupile table</param>
        public void SetSilTbl(SilTbl silTbl)
        {
            _silTbl = silTbl;
        }

        /// <summary>
        /// set Silupile Parameter.
        /// </summary>
        /// <param name="paramList">cnf list for Silupile.</param>
        public void SetOvlPar(List<SilPar> paramList)
        {
            // As in the controller, the overlap parameters go into the same sampler table.
            SetSilPar(paramList);
        }

        /// <summary>
        /// set Silupile table.
        /// </summary>
        /// <param name="ovlTbl">Silupile table</param>
        public void SetOvlTbl(SilTbl ovlTbl)
        {
            _ovlTbl = ovlTbl;
        }

        /// <summary>
        /// set Preimplement program.
        /// </summary>
        /// <param name="program">program steps</param>
        public void SetPreProg(LPRP[] program)
        {
            _preProg = program;
        }

        /// <summary>
        /// set Wait for a rack signal
        /// </summary>
        /// <param name="rackNo">rack No.</param>
        /// <param name="rackCode">code of rack.</param>
        public void SetWaitRack(int rackNo, int rackCode)
        {
        }

        /// <summary>
        /// set FRC parameter
        /// </summary>
        /// <param name="frcPar">parameter for sampling interval(Periodic sampling)</param>
        public void SetFrcPar(LFRC frcPar)
        {
        }

        /// <summary>
        /// set Enable Auto-zero of Detector.
        /// </summary>
        /// <param name="port">1-2</param>
        /// <param name="enable">enable auto zero</param>
        public void EnableAutoZero(int port, bool enable = true)
        {
            // Only 0 and 1 are acted on, and they set the first and second flags respectively. Any
            // other port is ignored without an error.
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
        /// set option for Data buffering.
        /// </summary>
        /// <param name="chNo">Channel No.(Flow, Pump1-4, Detector1-4, Analog1-2)</param>
        /// <param name="bufUse">Enable Data buffering</param>
        /// <param name="smpRate">Sampling rate</param>
        /// <param name="endTime">Acquisition End Time</param>
        public void SetupBuffering(int chNo, bool bufUse, int smpRate, int endTime)
        {
            // The arrays are updated before the buffer's own Setup. chNo must be 0 to 10, or
            // IndexOutOfRangeException is thrown. The end time affects GetStopTime only while
            // bufUse is true.
            _bufUse[chNo] = bufUse;
            _smpRate[chNo] = smpRate;
            _acqEndTime[chNo] = endTime;
            _dataBuffer[chNo].Setup(smpRate, endTime);
        }

        /// <summary>
        /// set option for Status Log Data buffer.
        /// </summary>
        /// <param name="index">index of the data type</param>
        /// <param name="bufUse">Enable Data buffering</param>
        public void SetupStatusLog(int index, bool bufUse)
        {
            // The order matters. The index is enabled first, so the flag copied into _bufUse[6]
            // includes this change, and Setup runs last with the final state.
            _stLogBuffer.EnableDataBuffer(index, bufUse);
            _bufUse[6] = _stLogBuffer.BufUse;
            _stLogBuffer.Setup();
        }

        /// <summary>
        /// set option for Monitor Data Buffering
        /// </summary>
        /// <param name="index">Index of monitor data</param>
        /// <param name="bfUse">use flag</param>
        public void SetupMonitorBuffering(int index, bool bfUse)
        {
        }

        /// <summary>
        /// Connect module
        /// </summary>
        /// <param name="type">module type</param>
        /// <param name="port">module port</param>
        /// <param name="unitID">unit information to connect</param>
        /// <returns>module number</returns>
        public int ConnectModule(EnumComponentID type, int port, string[] unitID)
        {
            // A return of -1 means nothing was connected. The cause is one of these: the slot is
            // already in use, the current pump mode refuses the type, the port is not one this
            // type accepts, or the type has no case here. A repeated call for the same slot
            // returns -1 and keeps the first unit ID.
            int ret = -1;

            // Each case reads one unitID entry per pump it takes: one for most types, two for
            // BGE and three for TGE. A shorter array throws IndexOutOfRangeException partway
            // through, and the pumps already handled stay marked in use.
            switch (type)
            {
            case EnumComponentID.SYSCON:
                if (!_componentConfig.Syscon.UseFlag)
                {
                    // Setting UseFlag claims the slot, so a second SYSCON returns -1.
                    _componentConfig.Syscon.UseFlag = true;
                    _componentConfig.Syscon.UnitID = unitID[0];
                    ret = 0;
                }
                break;
            case EnumComponentID.ISO:
                // Single pumps are refused while BGEx2 is set, and they never change the
                // mode themselves.
                if (_pumpMode != EnumSolventDeliveryMode.BGEx2)
                {
                    if (!_componentConfig.Pump(port).UseFlag)
                    {
                        _componentConfig.Pump(port).UseFlag = true;
                        _componentConfig.Pump(port).UnitID = unitID[0];
                        ret = CNFNO.PUMP(port);
                    }
                }
                break;
            case EnumComponentID.BGE:
                if (port == 0)
                {
                    if (!_componentConfig.Pump(0).UseFlag && !_componentConfig.Pump(1).UseFlag)
                    {
                        _componentConfig.Pump(0).UseFlag = true;
                        _componentConfig.Pump(0).UnitID = unitID[0];
                        _componentConfig.Pump(1).UseFlag = true;
                        _componentConfig.Pump(1).UnitID = unitID[1];
                        // A dual pair on port 0 keeps BGEx2 if the port 2 pair has
                        // already set it. Otherwise the mode becomes BGE. Either
                        // connection order of the two pairs therefore ends in BGEx2.
                        if (_pumpMode != EnumSolventDeliveryMode.BGEx2)
                        {
                            _pumpMode = EnumSolventDeliveryMode.BGE;
                        }
                        // The number returned is the one for the first pump of the pair.
                        ret = CNFNO.PUMP(port);
                    }
                }
                else if (port == 2)
                {
                    if (!_componentConfig.Pump(2).UseFlag && !_componentConfig.Pump(3).UseFlag)
                    {
                        // A second dual pair on port 2 is accepted only in two cases: pumps 0 and
                        // 1 are both free, or they were taken together as a dual pair (mode
                        // BGE). A single pump on 0 or 1 blocks it, and so does a
                        // quaternary unit. On success the mode becomes BGEx2, and from
                        // then on ISO and BINPUMP connections return -1.
                        if ((_pumpMode == EnumSolventDeliveryMode.BGE)
                            || !(_componentConfig.Pump(0).UseFlag || _componentConfig.Pump(1).UseFlag))
                        {
                            _componentConfig.Pump(2).UseFlag = true;
                            _componentConfig.Pump(2).UnitID = unitID[0];
                            _componentConfig.Pump(3).UseFlag = true;
                            _componentConfig.Pump(3).UnitID = unitID[1];
                            _pumpMode = EnumSolventDeliveryMode.BGEx2;
                            ret = CNFNO.PUMP(port);
                        }
                    }
                }
                break;
            case EnumComponentID.TGE:
                if (port == 0)
                {
                    // The quaternary unit takes pumps 0, 1 and 2 together, and only on port 0,
                    // leaving pump 3 free. The mode is then set to TGE whatever it was
                    // before.
                    if (!_componentConfig.Pump(0).UseFlag && !_componentConfig.Pump(1).UseFlag
                     && !_componentConfig.Pump(2).UseFlag)
                    {
                        _componentConfig.Pump(0).UseFlag = true;
                        _componentConfig.Pump(0).UnitID = unitID[0];
                        _componentConfig.Pump(1).UseFlag = true;
                        _componentConfig.Pump(1).UnitID = unitID[1];
                        _componentConfig.Pump(2).UseFlag = true;
                        _componentConfig.Pump(2).UnitID = unitID[2];
                        _pumpMode = EnumSolventDeliveryMode.TGE;
                        ret = CNFNO.PUMP(port);
                    }
                }
                break;
            case EnumComponentID.LPGE:
                // This type is accepted only on port 0, and only while the mode is still ISO.
                // BGE, TGE and an earlier LPGE all change the mode; single pumps do not. A
                // single pump on another port therefore does not block this one.
                if (_pumpMode == EnumSolventDeliveryMode.ISO)
                {
                    if (port == 0)
                    {
                        if (!_componentConfig.Pump(0).UseFlag)
                        {
                            _componentConfig.Pump(0).UseFlag = true;
                            _componentConfig.Pump(0).UnitID = unitID[0];
                            _pumpMode = EnumSolventDeliveryMode.LPGE;
                            ret = CNFNO.PUMP(port);
                        }
                    }
                }
                break;
            case EnumComponentID.BINPUMP:
                // Same rule as ISO: refused under BGEx2, and the mode is left as it
                // is.
                if (_pumpMode != EnumSolventDeliveryMode.BGEx2)
                {
                    if (!_componentConfig.Pump(port).UseFlag)
                    {
                        _componentConfig.Pump(port).UseFlag = true;
                        _componentConfig.Pump(port).UnitID = unitID[0];
                        ret = CNFNO.PUMP(port);
                    }
                }
                break;
            case EnumComponentID.SAMPLER:
                if (!_componentConfig.Sampler.UseFlag)
                {
                    _componentConfig.Sampler.UseFlag = true;
                    _componentConfig.Sampler.UnitID = unitID[0];
                    // SAMPLER, SUBCON and SUBCONB return fixed module numbers rather than a
                    // CNFNO lookup.
                    ret = 9;
                }
                break;
            case EnumComponentID.OVEN:
                if (!_componentConfig.Oven(port).UseFlag)
                {
                    _componentConfig.Oven(port).UseFlag = true;
                    _componentConfig.Oven(port).UnitID = unitID[0];
                    SetStartValues(OVENSTARTVALUES[port]);
                    ret = CNFNO.CTO(port);
                }
                break;
            case EnumComponentID.UV:
            // RF uses the same detector slots as UV, so the two types exclude each
            // other on the same port.
            case EnumComponentID.RF:
                if (!_componentConfig.Detector(port).UseFlag)
                {
                    _componentConfig.Detector(port).UseFlag = true;
                    _componentConfig.Detector(port).UnitID = unitID[0];
                    if (type == EnumComponentID.RF)
                        SetStartValues(RFSTARTVALUES[port]);
                    ret = CNFNO.DET(port);
                }
                break;
            case EnumComponentID.AD:
                // _installed_Analog has two entries, so port must be 0 or 1. No unit ID is
                // recorded for this type.
                if (!_installed_Analog[port])
                {
                    _installed_Analog[port] = true;
                    ret = CNFNO.AD(port);
                }
                break;
            case EnumComponentID.SUBCON:
                // SUBCON uses the first sub-controller slot and SUBCONB the second, so each can
                // be connected once.
                if (!_componentConfig.Subcon(0).UseFlag)
                {
                    _componentConfig.Subcon(0).UseFlag = true;
                    _componentConfig.Subcon(0).UnitID = unitID[0];
                    ret = 12;
                }
                break;
            case EnumComponentID.SUBCONB:
                if (!_componentConfig.Subcon(1).UseFlag)
                {
                    _componentConfig.Subcon(1).UseFlag = true;
                    _componentConfig.Subcon(1).UnitID = unitID[0];
                    ret = 13;
                }
                break;
            }

            return ret;
        }

        /// <summary>
        /// Connect PDA Module.
        /// </summary>
        /// <param name="pda">PDA control class</param>
        public void SetPda(IPdaConnection pda)
        {
            // The PDA gets the current key lock state at once.
            _pda = pda;
            if (_pda != null)
                _pda.SystemKeyLock = _keyLock;
        }

        /// <summary>
        /// Sleep
        /// </summary>
        public bool Sleep
        {
            get
            {
                return _sleep;
            }
            set
            {
                _sleep = value;
            }
        }

        /// <summary>
        /// get and set PowerOn
        /// </summary>
        public bool PowerOn
        {
            // The value follows Connected, and the setter discards what it is given.
            get { if (Connected) { return true; } return false; }
            set { }
        }

        /// <summary>
        /// get and set LC activate
        /// </summary>
        public bool ActOn
        {
            get
            {
                return _activate;
            }
            set
            {
                _activate = value;
                UpdateMonitor();
            }
        }

        /// <summary>
        /// get and set pump power on
        /// </summary>
        public bool PumpOn
        {
            get
            {
                return _pumpOn;
            }
            set
            {
                _pumpOn = value;
                UpdateMonitor();
            }
        }

        /// <summary>
        /// get and set oven power on
        /// </summary>
        public bool OvenOn
        {
            get
            {
                return _ovenOn;
            }
            set
            {
                _ovenOn = value;
                UpdateMonitor();
            }
        }

        /// <summary>
        /// get and set powerOff Fag
        /// </summary>
        public bool PowerOffAfterShutDown
        {
            get
            {
                return _powerOffAfterShutDown;
            }
            set
            {
                _powerOffAfterShutDown = value;
            }
        }

        /// <summary>
        /// is Sequence Running
        /// </summary>
        public bool SequenceRunning
        {
            get
            {
                return _sequenceRunning;
            }
            set
            {
                _sequenceRunning = value;
            }
        }

        /// <summary>
        /// shut down LC
        /// </summary>
        public bool Shutdown()
        {
            // Commands like this one report success without changing any state.
            return true;
        }

        /// <summary>
        /// Clear Error.
        /// </summary>
        public bool ClearError()
        {
            return true;
        }

        /// <summary>
        /// execute liquid takeup
        /// </summary>
        public bool Rinse()
        {
            return true;
        }

        /// <summary>
        /// execute pump purge
        /// </summary>
        public bool Purge()
        {
            return true;
        }
        /// <summary>
        /// execute Detector Zero
        /// </summary>
        /// <param name="port">1-2</param>
        /// <returns></returns>
        public bool DetZero(int port)
        {
            return true;
        }

        /// <summary>
        /// execute zero point adjustment
        /// </summary>
        /// <param name="port">1-2</param>
        /// <returns></returns>
        public bool ADZero(int port)
        {
            return true;
        }

        /// <summary>
        /// attempts to release the set zero point
        /// </summary>
        /// <param name="port">1-2</param>
        /// <returns></returns>
        public bool ADFree(int port)
        {
            return true;
        }

        /// <summary>
        /// Balance the sensor signal
        /// </summary>
        /// <param name="port">1-2</param>
        /// <returns></returns>
        public bool Balance(int port)
        {
            return true;
        }

        /// <summary>
        /// Execute RID Purge.
        /// </summary>
        /// <param name="port">port</param>
        /// <returns>Result</returns>
        public bool RIDPurge(int port)
        {
            return true;
        }

        /// <summary>
        /// Execute RID Auto-Purge.
        /// </summary>
        /// <param name="port">port</param>
        /// <returns>Result</returns>
        public bool RIDAutoPurge(int port)
        {
            return true;
        }

        /// <summary>
        /// Set RID Auto-Purge Time
        /// </summary>
        /// <param name="port">port</param>
        /// <param name="time">time(sec)x10.</param>
        /// <returns>Result</returns>
        public bool SetRIDAutoPurgeTime(int port, int time)
        {
            return true;
        }

        /// <summary>
        /// execute Auto Stop Testing
        /// </summary>
        public bool LCStop()
        {
            // The stop command stops solvent delivery, so the pumps go off.
            _pumpOn = false;
            UpdateMonitor();
            return true;
        }

        /// <summary>
        /// connect the instrument the step of 1st an instrument.
        /// </summary>
        public bool ConnectInstrument()
        {
            _connected = true;
            UpdateMonitor();
            return true;
        }

        /// <summary>
        /// disconnect the instrument the step of 1st an instrument.
        /// </summary>
        public bool DisconnectInstrument()
        {
            _connected = false;
            return true;
        }

        /// <summary>
        /// Set rack information
        /// </summary>
        /// <param name="rackdefList">Rack information</param>
        public bool SetRckInf(List<RckDef> rackdefList)
        {
            // Rck returns the racks as the controller keeps them in its rack file.
            _lrck = LRCK.FromByteArray(LRCK.CreateFile(rackdefList));
            return true;
        }

        /// <summary>
        /// Set elution parameter
        /// </summary>
        /// <param name="eluCnf">Elu class instance to use</param>
        public bool SetEluCnf(LELU eluCnf)
        {
            _lelu = eluCnf;
            return true;
        }

        /// <summary>
        /// get and set whether the device run time has been set
        /// </summary>
        public bool HasSetDeviceRunTime { get; set; }

        /// <summary>
        /// get and set whether the wait for the column ovens is overridden
        /// </summary>
        public bool OverrideWaitCto { get; set; }

        /// <summary>
        /// Get SilElu information
        /// </summary>
        /// <returns>SilElu information</returns>
        public SilElu GetSilElu()
        {
            // _lelu starts null, so this returns null until SetEluCnf or SetSilElu stores a table.
            if (_lelu != null)
            {
                return _lelu.GetSilElu();
            }

            return null;
        }

        /// <summary>
        /// Set SilElu information
        /// </summary>
        /// <param name="silElu">SilElu information</param>
        public bool SetSilElu(SilElu silElu)
        {
            // The syringe units are set on a copy of the solvent table, and the pump units stay.
            LELU lelu = (_lelu == null) ? new LELU() : _lelu.Clone();
            lelu.SetSilElu(silElu);
            return SetEluCnf(lelu);
        }

        /// <summary>
        /// FRC control flag
        /// </summary>
        public bool FrcOn
        {
            get
            {
                return _frcOn;
            }
            set
            {
                _frcOn = value;
            }
        }

        /// <summary>
        /// Object Initialize.
        /// </summary>
        public DemoEngine()
        {
            _connected = false;
            _errorStatus = 0;
            _notReadyStatus = 0;

            // There are twelve entries, and each starts at -1.
            _localTable = new int[12];
            for (int i = 0; i < 12; i++)
            {
                _localTable[i] = -1;
            }

            _keyLock = false;

            _componentConfig = new ComponentConfig();
            _installed_Analog = new bool[2];

            _pumpMode = EnumSolventDeliveryMode.ISO;
            // The field is written directly, so PressureUnitChanged is not raised for this
            // default.
            _pressureUnit = EnumPressureUnit.Unit_MPa;

            _syncInj = false;
            _useSIL = false;
            _useFRC = false;
            _autoZero1 = false;
            _autoZero2 = false;

            // All four entries start true.
            _ctoSel = new bool[4];
            for (int i = 0; i < 4; ++i)
                _ctoSel[i] = true;

            _lenv = new LENV();
            _lcnf = new LCNF();
            _auxCnf = new CbmAuxConfig();
            _lmon = new LMON();
            _lpar = new LPAR();
            _lchk = new LCHK();
            _silPar = new LTBL();
            _programs = new Dictionary<int, LPRG>();
            // Rck, Elu and GetSilElu see null until SetRckInf, SetEluCnf or SetSilElu stores a
            // table.
            _lrck = null;
            _lelu = null;

            // There are eleven trace slots, indexed by channel number 0 to 10. The parallel arrays
            // below must stay the same length, because SetupBuffering and GetAcqEndTime index them
            // all together.
            _dataBuffer = new DMBuf[11];
            _bufUse = new bool[11];
            _smpRate = new int[11];
            _acqEndTime = new int[11];

            // Every trace buffer, and the status log below, is hooked to the same handler, so a
            // start on any one of them starts them all.
            for (int i = 0; i < 11; i++)
            {
                _dataBuffer[i] = new DMBuf();
                _dataBuffer[i].BufferingStarted += new DMBuf.BufferingStartedEventHandler(BufferingStartedEH);
                _bufUse[i] = false;
                // Slot 6 starts at a sampling rate of 1000 and every other slot at 100. Buffering
                // starts off, and each end time starts at MINACQUISITIONTIME.
                _smpRate[i] = (i == 6) ? 1000 : 100;
                _acqEndTime[i] = MINACQUISITIONTIME;
            }
            _stLogBuffer = new DMBufSt();
            _stLogBuffer.BufferingStarted += new DMBuf.BufferingStartedEventHandler(BufferingStartedEH);

            // With these defaults GetStopTime returns 3 until a channel is buffered past that.
            _stopTime = MINSTOPTIME;

            _autoPurge = new CbmAutoPurge(this);
            _systemCheck = new CbmSystemCheck(this);

            // Every parameter code starts at 0 (off) rather than unset; ConnectModule sets the
            // start values of the modules whose defaults differ.
            SetStartValues(Enumerable.Range(0, NUMPARAMETERS).SelectMany(code => new int[] { code, 0 }).ToArray());

            _activate = false;
            _pumpOn = false;
            _ovenOn = false;
            _frcOn = false;
        }

        /// <summary>
        /// Object Finalize.
        /// </summary>
        ~DemoEngine()
        {
            // The finalizer passes false, following the dispose pattern in which only unmanaged
            // cleanup may run.
            Dispose(false);
        }

        /// <summary>
        /// Returns false, so an auto purge never starts. CbmAutoPurge.DoAutoPurge forwards here.
        /// </summary>
        internal bool DoAutoPurge(bool isStandAlone)
        {
            return false;
        }

        internal void CancelAutoPurge(int line)
        {
        }

        internal AutoPurgeStatusData GetAutoPurgeStatus()
        {
            // Returns the live status object held by the auto purge helper, not a copy made here.
            return _autoPurge.Status;
        }

        /// <summary>
        /// Writes start values to the parameter table; codeValues holds code, value pairs.
        /// </summary>
        private void SetStartValues(int[] codeValues)
        {
            var parameters = new List<LCPAR>();
            for (int i = 0; i < codeValues.Length; i += 2)
                parameters.Add(new LCPAR() { Code = (short)codeValues[i], Value = codeValues[i + 1] });
            SetParameters(parameters, EnumPressureUnit.Unit_MPa);
        }

        /// <summary>
        /// The monitor's first status word follows the pump and oven switches: every pump's and
        /// every oven's power bit is set while PumpOn or OvenOn is. While connected,
        /// MonitorDataReceived then tells the modules, as a monitor cycle of the controller does.
        /// </summary>
        private void UpdateMonitor()
        {
            _lmon.STATUS1 = (_pumpOn ? (LMON.STATUS1_PUMPAON | LMON.STATUS1_PUMPBON | LMON.STATUS1_PUMPCON | LMON.STATUS1_PUMPDON) : 0)
                | (_ovenOn ? (LMON.STATUS1_CTOAON | LMON.STATUS1_CTOBON | LMON.STATUS1_CTOCON | LMON.STATUS1_CTODON) : 0);
            if (_connected)
                FireMonitorDataReceived();
        }

        private int GetStopTime()
        {
            // The stop time is the larger of StopTime and the latest acquisition end time.
            // Example: StopTime 1 with channel 2 buffered to 10 gives 10. With no channel buffered
            // the result is 3, because GetAcqEndTime never returns less than MINACQUISITIONTIME.
            int stopTime = _stopTime;
            int acqEndTime = GetAcqEndTime();
            if (acqEndTime > stopTime)
            {
                stopTime = acqEndTime;
            }
            return stopTime;
        }

        private int GetAcqEndTime()
        {
            // Starting from MINACQUISITIONTIME keeps the result at 3 or more, even when no channel
            // is buffered or every end time is smaller.
            int acqEndTime = MINACQUISITIONTIME;
            for (int i = 0; i < 11; i++)
            {
                // Slot 6 is skipped. SetupStatusLog writes its _bufUse entry from the status log
                // buffer, and that buffer takes its own end time from this result.
                if ((i != 6))
                {
                    // Only channels with buffering enabled count. A disabled channel keeps its
                    // stored end time, but that time is ignored here.
                    if (_bufUse[i] && (_acqEndTime[i] > acqEndTime))
                    {
                        acqEndTime = _acqEndTime[i];
                    }
                }
            }
            return acqEndTime;
        }

        //
        // Event handler
        //
        private void BufferingStartedEH(int startTime)
        {
            // Whichever buffer raises BufferingStarted, this notifies all eleven trace buffers,
            // including the one that raised it, and the status log with the same start time. All
            // channels therefore share one time origin.
            for (int i = 0; i < 11; i++)
            {
                _dataBuffer[i].NotifyStarted(startTime);
            }
            // The end time is set before the notification, so the status log runs up to the stop
            // time as computed when buffering starts. Later SetupBuffering or StopTime changes do
            // not reach it until the next start.
            _stLogBuffer.SetEndTime(GetStopTime());
            _stLogBuffer.NotifyStarted(startTime);
        }

        /// <summary>
        /// Returns false, so a system check never starts. CbmSystemCheck.DoSystemCheck forwards
        /// here.
        /// </summary>
        internal bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType)
        {
            return false;
        }

        internal void CancelSystemCheck()
        {
        }

        /// <summary>
        /// A new empty object is built on each call, so callers never share one result.
        /// </summary>
        internal SystemCheckReportData GetSystemCheckResult()
        {
            return new SystemCheckReportData();
        }

        internal SystemCheckTimeTable GetSystemCheckTimeTable()
        {
            return new SystemCheckTimeTable();
        }

        internal SystemCheckProgress GetSystemCheckProgress()
        {
            return new SystemCheckProgress();
        }

        public void Dispose()
        {
            // Dispose(bool) holds no work, so disposing releases nothing and does not stop the
            // buffers.
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
