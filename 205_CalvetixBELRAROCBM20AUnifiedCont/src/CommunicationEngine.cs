/*
 * Holds the connection state and cached device tables for a CBM controller, and turns the raw
 * monitor status words into properties such as IsBusy, IsReady, IsError, Sleep, ActOn, PumpOn,
 * OvenOn and WaitRack. The status getters read the last snapshot in _lmon and return false while
 * not connected. The KeyLock and Sleep setters send text commands through _cbmCommand while
 * holding a lock on _cbmDevice. The ActOn, PumpOn and OvenOn setters check the connection and the
 * key lock, then hand off to SetActOn, SetPumpOn and SetOvenOn. The thread and AutoResetEvent
 * fields declared here back the monitor, system check, auto purge, shutdown and error watcher
 * workers; Shutdown only signals one of those events.
 */
using System.Collections.Generic;
using System.Threading;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
    public partial class CommunicationEngine : ICbmConnection
    {
        private const int FLOWPROGRAM_START_INDEX = 100;
        private const int MINSTOPTIME = 1; //stop time shall not overlap analysis
        private const int MINACQUISITIONTIME = 3;
        private bool _connected = false;
        private int [] _localTable = null;
        /// <summary>
        /// Cached result of the last KeyLock assignment. The KeyLock getter returns this value and
        /// never queries the device.
        /// </summary>
        private bool _keyLock = false;
        /// <summary>
        /// Any nonzero value makes IsReady return false, whatever the monitor bits say.
        /// </summary>
        private int _errorStatus = 0;
        /// <summary>
        /// Like _errorStatus, any nonzero value makes IsReady return false.
        /// </summary>
        private int _notReadyStatus = 0;
        private string _address;

        private WSAProtNET _wsaProt;
        private CBMDevice _cbmDevice;
        private CBMCommand _cbmCommand;
        private CBMFile _cbmFile;
        private LENV _lenv;
        private LCNF _lcnf;
        private CbmAuxConfig _auxCnf;
        /// <summary>
        /// Monitor snapshot that every status getter reads. After the Connected test the getters
        /// use it without a null check, and ClearError writes to it even when disconnected.
        /// </summary>
        private LMON _lmon;
        private LPAR _lpar;
        private List<ProgramPair> _prgList;
        private LTBL _ltbl;
        private LPRP[] _lprp;
        private LERR _lerr;
        private LCHK _lchk;
        private LRCK _lrck;
        private LELU _lelu;
        private LVPR[] _lvpr;
        private LPIF _lpif;
        private AcqData _acqData;

        private LBUF[] _lbuf;
        private LBufSt _lbufSt;
        private int _lbufLvl;
        private ADBuf[] _dataBuffer;
        private ADBufSt _stLogBuffer;
        private MDBufMon _monitorDataBuffer;

        bool [] _bufUse;
        private int [] _smpRate;
        private int[] _acqEndTime;
        private int _stopTime;

        private PumpMode _pumpMode;
        private EnumPressureUnitType _pressureUnit;

        private LENV _envPar;
        private LTBL _silPar;
        private SilTbl _silTbl;
        private SilTbl _ovlTbl;
        /// <summary>
        /// Exposed through SyncInj with no side effects; setting it sends nothing to the device.
        /// </summary>
        private bool _syncInj = false;

        private bool _useSIL = false;
        private bool _useFRC = false;
        private bool _enableOverlapInjection = false;
        private bool _autoZero1 = false;
        private bool _autoZero2 = false;
        /// <summary>
        /// One flag per index 0 to 3, all false at start.
        /// </summary>
        private bool[] _ctoSel = new bool[4] { false, false, false, false };

        private const int PREVIEW_STOPTIME = 60000;
        
        private Thread _monitorThread;
        private AutoResetEvent _stopMonitorThreadEvent;
        private AutoResetEvent _monitorTimerEvent;
        private int _monitorCycle = Timeout.Infinite;    //一時監視時間間隔
        private bool _monitorThreadRunning;
        private bool _acquisitionRunning;
        private bool[] _bufRunning;

        private bool _needsUpdateLENV = false;
        private bool _needsUpdateLPAR = false;
        private bool _needsUpdateLPRG = false;
        private bool _needsUpdateLTBL = false;

        /// <summary>
        /// Rack position being waited on: 1, 2 or 3 select the monitor index read by WaitRack. A
        /// negative value such as the initial -1 makes WaitRack return false at once.
        /// </summary>
        private int _waitRackNo = -1;
        /// <summary>
        /// Expected rack code. A negative value accepts any detected rack, so WaitRack returns
        /// false as soon as the read code is not 0xFC.
        /// </summary>
        private int _waitRackCode = -1;

        private int _injectionID = -1;
        /// <summary>
        /// IsBusy compares this with 65535. The initial -1 never matches, so the overlap-related
        /// busy checks stay off until another value is assigned.
        /// </summary>
        private int _overlapID = -1;
        /// <summary>
        /// InjectionOverlapped is true only while both this flag and _enableOverlapInjection are
        /// true.
        /// </summary>
        private bool _overlapTableDownloaded = false;
        private SilTbl _nextSilTbl;
        private bool _previewRun;

        // 0x0001:Ready
        private const uint STATUS1_READY = 0x00000001;	
        // 0x0002:CTO not Ready
        private const uint STATUS1_CTONOTREADY = 0x00000002;
        // 0x0004:Run
        private const uint STATUS1_RUN = 0x00000004;
        // 0x0008:Pause
        private const uint STATUS1_PAUSE = 0x00000008;
        // 0x0020:Hold
        private const uint STATUS1_HOLD = 0x00000020;
        // 0x0040:Error
        private const uint STATUS1_ERROR = 0x00000040;
        // 0x0100:Activate
        private const uint STATUS1_ACTIVATE = 0x00000100;
        // 0x0800:Purge
        private const uint STATUS1_PURGE = 0x00000800;
        // 0x4000:Wait CTO
        private const uint STATUS1_WAITCTO = 0x00004000;
        // 0x8000:Standby Power
        private const uint STATUS1_SLEEP = 0x00008000;
        // 0x10000:Warning
        private const uint STATUS1_WARNING = 0x00010000;
        // 0x40000:Prep. Purge A
        private const uint STATUS1_PUMPAON = 0x00040000;
        // 0x80000:Prep. Purge B
        private const uint STATUS1_PUMPBON = 0x00080000;
        // 0x100000:Prep. Purge C
        private const uint STATUS1_PUMPCON = 0x00100000;
        // 0x200000:Prep. Purge D
        private const uint STATUS1_PUMPDON = 0x00200000;
        // 0x4000000:Conditioning A
        private const uint STATUS1_CTOAON = 0x4000000;
        // 0x8000000:Conditioning B
        private const uint STATUS1_CTOBON = 0x8000000;
        // 0x10000000:Conditioning C
        private const uint STATUS1_CTOCON = 0x10000000;
        // 0x20000000:Conditioning D
        private const uint STATUS1_CTODON = 0x20000000;

        // 0x1:Init Purge A
        private const uint STATUS2_PPURGING_A = 0x00000001;
        // 0x2:Init Purge B
        private const uint STATUS2_PPURGING_B = 0x00000002;
        // 0x4:Init Purge C
        private const uint STATUS2_PPURGING_C = 0x00000004;
        // 0x8:Init Purge D
        private const uint STATUS2_PPURGING_D = 0x00000008;
        // 0x20:PumpOn
        private const uint STATUS2_PUMPON = 0x00000020;
        // 0x40:OvenOn
        private const uint STATUS2_OVENON = 0x00000040;
        // pre-inj sequence ignore purge
        // 0x8000000:Init Purge R0
        private const uint STATUS2_IPURGING_R0 = 0x08000000;
        // 0x10000000:Init Purge R1
        private const uint STATUS2_IPURGING_R1 = 0x10000000;
        // 0x20000000:Init Purge R2
        private const uint STATUS2_IPURGING_R2 = 0x20000000;
        // 0x40000000:Init Purge RNS
        private const uint STATUS2_IPURGING_RNS = 0x40000000;
        // 0x80000000:Init Purge INJ
        private const uint STATUS2_IPURGING_INJ = 0x80000000;

        // 0x80:InitConc
        private const uint STATUS3_INITCONC = 0x00000080;

        // 0x10:Waiting coolers
        private const uint STATUS4_WAITCOOLER = 0x00000010; 
        // 0x20:Waiting for cell A
        private const uint STATUS4_WAITCELLA = 0x00000020;
        // 0x40:Waiting for cell B
        private const uint STATUS4_WAITCELLB = 0x00000040;
        // 0x1000:Log event
        private const uint STATUS4_LOGEVENT = 0x00001000;


        // 0x0001:Installed
        private const uint SILST_INSTALLED = 0x00000001;
        // 0x0002:Injecting
        private const uint SILST_INJECT = 0x00000002;
        // 0x0004:Transmitting
        private const uint SILST_TRANSMIT = 0x00000004;
        // 0x0008:Rinsing
        private const uint SILST_RINSE = 0x00000008;
        // 0x0020:Error
        private const uint SILST_ERROR = 0x00000020;
        // 0x0040:Stop
        private const uint SILST_STOP = 0x00000040;
        // 0x0080:StopReq
        private const uint SILST_STOPREQ = 0x00000080;


        private const int IDX_LOCALTBL = 405;
        /// <summary>
        /// Index into _lmon read with GetUI1 when _waitRackNo is 1; the next two constants serve
        /// _waitRackNo 2 and 3.
        /// </summary>
        private const int IDX_LRACKID = 1193;
        private const int IDX_MRACKID = 1194;
        private const int IDX_RRACKID = 1195;

        #region CbmSystemCheck Interface command
        private Thread _systemCheckThread;
        private AutoResetEvent _systemCheckStartEvent;
        private AutoResetEvent _systemCheckCancelEvent;

        private CbmSystemCheck _systemCheck;

        /// <summary>
        /// Starts at Idle; no system check run is in progress when the object is created.
        /// </summary>
        private EnumSystemCheckState _systemCheckRunState = EnumSystemCheckState.Idle;
        private bool _systemCheckRunning = false;
        private string _systemCheckLastResult;
        private string _systemCheckLastDateChecked;
        #endregion


        #region CbmAutoPurge Interface command
        private Thread _autoPurgeThread;
        private AutoResetEvent _autoPurgeStartEvent;
        private AutoResetEvent _autoPurgeCancelEvent;
        /// <summary>
        /// Integer queue paired with _autoPurgeCancelEvent.
        /// </summary>
        private Queue<int> _autoPurgeCancelQueue;

        private CbmAutoPurge _autoPurge;
        #endregion

        #region Shutdown
        private Thread _shutdownThread;
        /// <summary>
        /// Signalled by Shutdown; nothing else in this file sets or waits on it.
        /// </summary>
        private AutoResetEvent _shutdownEvent;
        #endregion


        #region Comm. Error Watcher
        public event CbmCommErrorEventHandler CbmCommErrorEvent;
        private Thread _commErrorThread;
        private AutoResetEvent _commErrorThreadEvent;
        /// <summary>
        /// Integer items for the comm error watcher, paired with _commErrorThreadEvent and reported
        /// through CbmCommErrorEvent.
        /// </summary>
        private Queue<int> _commErrorQueue;
        #endregion

        #region Cbm. Error Watcher
        public event CbmErrorEventHandler CbmErrorEvent;
        private Thread _cbmErrorThread;
        private AutoResetEvent _cbmErrorThreadEvent;
        /// <summary>
        /// CbmErrorQueueItem entries for the CBM error watcher, paired with _cbmErrorThreadEvent
        /// and reported through CbmErrorEvent.
        /// </summary>
        private Queue<CbmErrorQueueItem> _cbmErrorQueue;
        #endregion

        #region CbmKeyOperation interface command

        private Thread _cbmKeyOperationThread;
        private AutoResetEvent _cbmKeyOperationThreadEvent;
        /// <summary>
        /// LCEvent items for the key operation worker, which raises CbmKeyOperationEvent.
        /// </summary>
        private Queue<LCEvent> _cbmKeyOperationQueue;
        public event CbmKeyOperationEventHandler CbmKeyOperationEvent;
        #endregion
 
        #region ICbmConnection interface command
        private ComponentConfig _componentConfig;
        /// <summary>
        /// One flag per analog index 0 to 3, all false at start.
        /// </summary>
        private bool [] _installed_Analog = new bool[4] { false, false, false, false };
        /// <summary>
        /// Optional front-end connection. KeyLock and PdaServerName check it for null before use,
        /// so the class works without one.
        /// </summary>
        private IPdaConnection _pda;

        public event PressureUnitChangedEventHandler PressureUnitChanged;
        public event BufferDataReceivedEventHandler BufferDataReceived;
        public event MonitorDataReceivedEventHandler MonitorDataReceived;
        public event MethodDataReceivedEventHandler MethodDataReceived;

        public EnumPressureUnitType PressureUnit 
        {
            get
            {
                return _pressureUnit;
            }
            set
            {
                // The new unit is stored here and written into _lbufSt so buffer status uses the
                // same unit. _lbufSt must therefore be non-null before this setter runs.
                // PressureUnitChanged is raised on every assignment, even when the value does not
                // change.
                _pressureUnit = value;
                _lbufSt.PressureUnit = _pressureUnit;
                if (PressureUnitChanged != null)
                {
                    PressureUnitChanged(_pressureUnit);
                }
            }
        }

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
        /// Stored as given. No range check against MINSTOPTIME or MINACQUISITIONTIME happens in
        /// this accessor.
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

        public bool Connected 
        { 
            get 
            { 
                return _connected; 
            } 
        } 

        public int ErrorStatus 
        { 
            get
            {
                return _errorStatus;
            }
        }

        public int NotReadyStatus
        {
            get
            {
                return _notReadyStatus;
            }
        }

        public bool IsBusy 
        { 
            // Checks run in a fixed order, and the first match wins. Disconnected is never busy,
            // and a running system check or auto purge is always busy. Next come the overlap
            // injection test, the run, pause, hold and purge bits of STATUS1, and finally the
            // sampler status bits when Ainj is 1. For example, STATUS1 = 0x105 masked with 0x82C
            // gives 0x4, which is nonzero, so the controller is busy.
            get
            {
                // Check connection first
                if (!this.Connected)
                {
                    return false;
                }

                // System check is busy if it is running anyway
                if (IsSystemCheckRunning)
                {
                    return true;
                }

                // Auto purge is busy it is running anyway
                if (IsAutoPurgeRunning)
                {
                    return true;
                }

                // overlap injection
                if (_lmon.INJECT == 1 && _overlapID == 65535)
                {
                    return true;
                }

                // Nonspec: Status1 Run/Pause/Hold/Purge
                if ((_lmon.STATUS1 & (STATUS1_RUN | STATUS1_PAUSE | STATUS1_HOLD | STATUS1_PURGE)) != 0)
                {
                    return true;
                }

                // SILST bits are consulted only when Ainj is 1. Rinsing is busy on its own, while
                // inject, transmit or stop count only when _overlapID is 65535.
                if (_lenv.Ainj == 1)
                {
                    if ((_lmon.SILST & SILST_RINSE) != 0)
                    {
                        return true;
                    }

                    //injection is queued or still not transmitted
                    if ((_lmon.SILST & (SILST_INJECT | SILST_TRANSMIT | SILST_STOP)) != 0)
                    {
                        if (_overlapID == 65535)
                        {
                            return true;
                        }
                    }
                }

                // Otherwise return false
                return false;
            }
        }

        /// <summary>
        /// Wrap neat-the-world ready
        /// </summary>
        public bool IsReady 
        { 
            // Ready requires a connection, no error, not busy, and zero ErrorStatus and
            // NotReadyStatus. Then, within mask 0x4103, STATUS1 must equal exactly 0x101, and
            // STATUS4 & 0x70 must be zero. For example, STATUS1 = 0x101 passes, but 0x4101 gives
            // 0x4101 ≠ 0x101 because the wait bit is set, so the result is false.
            get
            {
                if (!this.Connected)
                {
                    return false;
                }

                if (this.IsError)
                {
                    return false;
                }

                if (this.IsBusy)
                {
                    return false;
                }

                if (this.ErrorStatus != 0)
                {
                    return false;
                }

                if (this.NotReadyStatus != 0)
                {
                    return false;
                }

                if ((_lmon.STATUS1 & (STATUS1_READY|STATUS1_CTONOTREADY|STATUS1_ACTIVATE|STATUS1_WAITCTO)) == (STATUS1_READY|STATUS1_ACTIVATE) &&
                    (_lmon.STATUS4 & (STATUS4_WAITCOOLER | STATUS4_WAITCELLA | STATUS4_WAITCELLB)) == 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Wrap neat-the-world error
        /// </summary>
        public bool IsError 
        {
            // Only bit 0x40 of STATUS1 decides the result. ErrorStatus and _lerr are not consulted
            // here.
            get
            {
                if (!this.Connected)
                {
                    return false;
                }

                // Nonspec: Status1 error

                if ((_lmon.STATUS1 & STATUS1_ERROR) != 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Wrap neat-the-world access lock
        /// </summary>
        public bool KeyLock 
        { 
            get
            {
                return _keyLock;
            }

            // The command is sent under the device lock before the cache is updated. It is sent
            // even when not connected, and Exec's return value is not checked, so _keyLock and the
            // front end follow the requested value regardless. true sends KEYLOK 4 and false sends
            // KEYLOK -4.
            set
            {
                // Set key lock against CBM
                lock (_cbmDevice)
                {
                    if (value)
                    {
                        _cbmCommand.Exec("KEYLOK 4");
                    }
                    else
                    {
                        _cbmCommand.Exec("KEYLOK -4");
                    }
                }

                _keyLock = value;
    
                // Key lock for external front end
                if (_pda != null)
                {
                    _pda.SystemKeyLock = _keyLock;
                }
            }
        }

        public bool WaitRack 
        { 
            // With _waitRackNo = 2, the code is read from index 1194. A value of 0xFC means still
            // waiting, so the result is true. A value of 0x12 with _waitRackCode = 0x12 gives
            // false. A value of 0x13 raises a CBM error and returns true.
            get
            {
                if (!Connected)
                {
                    return false;
                }

                if (_waitRackNo < 0)
                {
                    return false;
                }

                // 0xFC is the value this getter treats as still waiting. It also stays in place
                // when _waitRackNo is not 1, 2 or 3, so such a number reports waiting
                // indefinitely.
                int rackCode = 0xFC;

                switch (_waitRackNo)
                {
                    default:
                        // ERROR 
                        break;
                    case 1:
                        rackCode = _lmon.GetUI1(IDX_LRACKID);
                        break;
                    case 2:
                        rackCode = _lmon.GetUI1(IDX_MRACKID);
                        break;
                    case 3:
                        rackCode = _lmon.GetUI1(IDX_RRACKID);
                        break;
                }

                if (rackCode == 0xFC)
                {
                    // wating...
                    return true;
                }

                // detected
                if (_waitRackCode < 0)
                {
                    // ignore
                    return false;
                }

                if (rackCode == _waitRackCode)
	            {
		            // as expected
                    return false;
	            }

                // not expected
                NotifyCbmError((int)NOTEERRORCODE.CANNOT_RUN_RACK_DOOR_OPEN, null);
                return true;
            }
        }

        public bool InjectionOverlapped
        {
            get
            {
                // Both the feature switch and the downloaded-table flag must be set; either one
                // alone gives false.
                if (_enableOverlapInjection && _overlapTableDownloaded)
                {
                    return true;
                }
                return false;
            }
        }

        public LCNF Cnf 
        { 
            get 
            { 
                return _lcnf; 
            } 
        }

        public LcnfSt StInf(int cnfNo)
        {
            // Maps the configuration number to a component's LcnfSt. The numbering is not
            // contiguous: 1 to 4 are pumps 0 to 3, 9 is the sampler, 10 and 43 to 45 are ovens 0
            // to 3, 5 and 6 are detectors, and 12 and 13 are subcons. Any other number returns
            // null, which callers must handle. StUseFlag uses the same mapping, so change the two
            // together.
            switch (cnfNo)
            {
                case 0:
                    return _componentConfig.Syscon.DevCnf;
                case 1:
                    return _componentConfig.Pump(0).DevCnf;
                case 2:
                    return _componentConfig.Pump(1).DevCnf;
                case 3:
                    return _componentConfig.Pump(2).DevCnf;
                case 4:
                    return _componentConfig.Pump(3).DevCnf;
                case 9:
                    return _componentConfig.Sampler.DevCnf;
                case 10:
                    return _componentConfig.Oven(0).DevCnf;
                case 43:
                    return _componentConfig.Oven(1).DevCnf;
                case 44:
                    return _componentConfig.Oven(2).DevCnf;
                case 45:
                    return _componentConfig.Oven(3).DevCnf;
                case 5:
                    return _componentConfig.Detector(0).DevCnf;
                case 6:
                    return _componentConfig.Detector(1).DevCnf;
                case 12:
                    return _componentConfig.Subcon(0).DevCnf;
                case 13:
                    return _componentConfig.Subcon(1).DevCnf;
                default:
                    return null;
            }
        }

        public bool StUseFlag(int cnfNo)
        {
            // Same number-to-component mapping as StInf, returning the component's UseFlag
            // instead. Unknown numbers give false.
            switch (cnfNo)
            {
                case 0:
                    return _componentConfig.Syscon.UseFlag;
                case 1:
                    return _componentConfig.Pump(0).UseFlag;
                case 2:
                    return _componentConfig.Pump(1).UseFlag;
                case 3:
                    return _componentConfig.Pump(2).UseFlag;
                case 4:
                    return _componentConfig.Pump(3).UseFlag;
                case 9:
                    return _componentConfig.Sampler.UseFlag;
                case 10:
                    return _componentConfig.Oven(0).UseFlag;
                case 43:
                    return _componentConfig.Oven(1).UseFlag;
                case 44:
                    return _componentConfig.Oven(2).UseFlag;
                case 45:
                    return _componentConfig.Oven(3).UseFlag;
                case 5:
                    return _componentConfig.Detector(0).UseFlag;
                case 6:
                    return _componentConfig.Detector(1).UseFlag;
                case 12:
                    return _componentConfig.Subcon(0).UseFlag;
                case 13:
                    return _componentConfig.Subcon(1).UseFlag;
                default:
                    return false;
            }
        }


        public ICbmAuxConfig AuxConfig
        {
            get
            {
                return _auxCnf;
            }
        }

        public string PdaServerName
        {
            get
            {
                // Returns an empty string when no front end is attached, rather than null.
                if (_pda != null)
                {
                    return _pda.ServerInfo.ServerName;
                }

                return string.Empty;
            }
        }

        public LENV Env
        {
            get
            {
                return _lenv;
            }
        }

        public LMON Mon
        {
            get
            {
                return _lmon;
            }
        }

        public LPAR Par
        {
            get
            {
                return _lpar;
            }
        }

        public LTBL SilPar
        {
            get
            {
                return _silPar;
            }
        }

        public LCHK ChkPar
        {
            get
            {
                return _lchk;
            }
        }

        public LRCK Rck
        {
            get
            {
                return _lrck;
            }
        }

        public LELU Elu
        {
            get
            {
                return _lelu;
            }
        }

        public ICbmSystemCheck SystemCheck
        {
            get
            {
                return _systemCheck;
            }
        }

        public ICbmAutoPurge AutoPurge
        {
            get
            {
                return _autoPurge;
            }
        }

        /// <summary>
        /// スタンバイ（省エネ状態）
        /// </summary>
        public bool Sleep
        {
            // True only when the standby bit 0x8000 of STATUS1 is set.
            get
            {
                if (!this.Connected)
                {
                    return false;
                }

                uint status1;
                status1 = _lmon.STATUS1;
                if ((status1 & STATUS1_SLEEP) == STATUS1_SLEEP)
                {
                    return true;
                }
                return false;
            }
               
            // Does nothing when disconnected and does not check KeyLock, unlike the ActOn, PumpOn
            // and OvenOn setters. Assigning true sends SLEEP 0 and false sends SLEEP 1, under the
            // device lock.
            set
            {
                if (!this.Connected)
                {
                    return;
                }

                lock (_cbmDevice)
                {
                    if (value)
                    {
                        _cbmCommand.Exec("SLEEP 0");
                    }
                    else
                    {
                        _cbmCommand.Exec("SLEEP 1");
                    }
                }
            }
        }


        /// <summary>
        /// 装置稼働中かどうか
        /// </summary>
        public bool ActOn
        {
            // Standby overrides everything, and then the ACTIVATE bit must be set. The pump and
            // oven checks apply only when those parts are in use. A system with no pump in use and
            // IsOvenUsed false is on as soon as ACTIVATE is set outside standby.
            get
            {
                if (!this.Connected)
                {
                    return false;
                }

                if (this.Sleep)
                {
                    return false;
                }

                uint status1 = _lmon.STATUS1;
                if ((status1 & STATUS1_ACTIVATE) == 0)
                {
                    return false;
                }

                if (this._componentConfig.IsPumpUsed && !this.PumpOn)
                {
                    return false;
                }

                if (this.IsOvenUsed && !this.OvenOn)
                {
                    return false;
                }

                return true;

            }

            // Silently ignored when disconnected or key-locked. Otherwise SetActOn does the work,
            // and no result is reported to the caller.
            set
            {
                if (!this.Connected)
                {
                    return;
                }

                if (this.KeyLock)
                {
                    return;
                }
                SetActOn(value);
            }
        }

        /// <summary>
        /// 送液部稼働中かどうか
        /// </summary>
        public bool PumpOn
        {
            // Status2 PumpOn
            get
            {
                if (!this.Connected)
                {
                    return false;
                }

                // Reads only the PumpOn bit 0x20 of STATUS2.
                uint status2 = _lmon.STATUS2;
                return ((status2 & STATUS2_PUMPON) != 0);
            }
            // Same guard as ActOn: disconnected or key-locked assignments are dropped without
            // notice.
            set
            {
                if (!this.Connected)
                {
                    return;
                }

                if (this.KeyLock)
                {
                    return;
                }
                SetPumpOn(value);
            }
        }


        /// <summary>
        /// オーブン部稼働中かどうか
        /// </summary>
        public bool OvenOn
        {
            get
            {
                if (!this.Connected)
                {
                    return false;
                }

                // Oven0 : Oven Status (See 7-2: Command OVST)
                uint status1 = _lmon.STATUS1;
                // Status2 OvenOn
                uint status2 = _lmon.STATUS2;

                // Each oven index 0 to 3 that is online and whose _lpar value under OVENTCODES[i]
                // is nonzero adds OVENONMASKS[i]. The result is the set of STATUS1 bits that must
                // all be on.
                uint conditionMask = 0;

                for (int i = 0; i < 4; i++)
                {
                    if (_componentConfig.Oven(i).IsOnline && _lpar.GetValue(OVENTCODES[i]) != 0)
                    {
                        conditionMask |= OVENONMASKS[i];
                    }
                }

                // If no oven qualifies, the oven counts as off even when the STATUS2 oven bit is
                // set.
                if (conditionMask == 0)
                {
                    return false;
                }

                if ((status2 & STATUS2_OVENON) == 0)
                {
                    return false;
                }

                // All required bits must be present. With ovens 0 and 1 both qualifying, STATUS1
                // showing only OVENONMASKS[0] fails this test and returns false.
                if ((status1 & conditionMask) == conditionMask)
                {
                    return true;
                }

                return false;
            }
            // Same guard as ActOn and PumpOn before delegating to SetOvenOn.
            set
            {
                if (!this.Connected)
                {
                    return;
                }

                if (this.KeyLock)
                {
                    return;
                }

                SetOvenOn(value);
            }
        }


        /// <summary>
        /// Shutdown - 通信系 thread 終了までブロック
        /// </summary>
        public bool Shutdown()
        {
            // Returns false without signalling when not connected. Otherwise it sets
            // _shutdownEvent and returns true right away, without waiting for any thread to
            // finish.
            if (!_connected)
            {
                return false;
            }

            _shutdownEvent.Set();

            return true;
        }

        /// <summary>
        /// エラー消去
        /// </summary>
        /// <returns></returns>
        public bool ClearError()
        {
            // ret stays 0 when not connected, so the method then returns true without sending
            // ERRCD. Only a nonzero Exec result gives false.
            int ret = 0;

            // Clear stack if connected
            if (_connected)
            {
                lock (_cbmDevice)
                {
                    ret = _cbmCommand.Exec("ERRCD");
                }
            }
            // The cached error and WaitCount are reset whether or not the command ran or
            // succeeded, so _lmon must be non-null even when disconnected.
            _lerr = null;
            _lmon.WaitCount = 2;

            return (ret == 0);
        }


        #endregion
    }
}
