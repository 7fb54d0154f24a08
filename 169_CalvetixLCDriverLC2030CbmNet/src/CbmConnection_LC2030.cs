/*
 * Holds the connection-side state for the LC-2030 and exposes it as status properties and command
 * methods. Status properties such as IsBusy, IsReady, IsError, PumpOn and OvenOn decode bit masks
 * from the values held in _lmon, and IsReady builds on IsError and IsBusy. Command methods check
 * Connected and, in most cases, KeyLock first. They then send a text command through _cbmCommand
 * inside lock(_cbmDevice) and report success when the returned value is zero. Setter methods such
 * as SetSilTbl, SetEnvPar and SetupBuffering mostly store values in fields, while SetSilPar and
 * SetOvlPar also push _silPar to the device through DownloadSilPar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.CbmNet
{
    public partial class CbmConnection_LC2030 : ICbmConnection_LC2030
    {
        #region 公開フィールド(定数)

        private const int FLOWPROGRAM_START_INDEX = 100;
        private const int MINSTOPTIME = 1;
        private const int MINACQUISITIONTIME = 3;
        private const int PREVIEW_STOPTIME = 1000 * 60;

        // STATUS1
        private const uint STATUS1_READY = 0x0001;
        /// <summary>
        /// STATUS1 bit masks tested against _lmon.STATUS1. Each is a distinct single bit, so the
        /// properties below combine them with + as if with |; for example, STATUS1_READY +
        /// STATUS1_ACTIVATE = 0x0101.
        /// </summary>
        private const uint STATUS1_CTONOTREADY = 0x0002;
        private const uint STATUS1_RUN = 0x0004;
        private const uint STATUS1_PAUSE = 0x0008;
        private const uint STATUS1_HOLD = 0x0020;
        private const uint STATUS1_ERROR = 0x0040;
        private const uint STATUS1_ACTIVATE = 0x0100;
        private const uint STATUS1_PURGE = 0x0800;
        private const uint STATUS1_WAITCTO = 0x4000;
        private const uint STATUS1_SLEEP = 0x8000;
        private const uint STATUS1_WARNING = 0x10000;
        private const uint STATUS1_PUMPAON = 0x40000;
        private const uint STATUS1_PUMPBON = 0x80000;
        private const uint STATUS1_PUMPCON = 0x100000;
        private const uint STATUS1_PUMPDON = 0x00200000;
        private const uint STATUS1_CTOAON = 0x04000000;
        private const uint STATUS1_CTOBON = 0x08000000;
        private const uint STATUS1_CTOCON = 0x10000000;
        private const uint STATUS1_CTODON = 0x20000000;


        // STATUS2
        private const uint STATUS2_PPURGING_A = (0x00000001);
        /// <summary>
        /// Bits of _lmon.STATUS2. PumpOn reads STATUS2_PUMPON (0x20), and OvenOn requires
        /// STATUS2_OVENON (0x40) in addition to the per-oven bits in STATUS1.
        /// </summary>
        private const uint STATUS2_PPURGING_B = (0x00000002);
        private const uint STATUS2_PPURGING_C = (0x00000004);
        private const uint STATUS2_PPURGING_D = (0x00000008);
        private const uint STATUS2_PUMPON = 0x20;
        private const uint STATUS2_OVENON = 0x00000040;

        private const uint STATUS2_IPURGING_R0 = 0x08000000;
        private const uint STATUS2_IPURGING_R1 = 0x10000000;
        private const uint STATUS2_IPURGING_R2 = 0x20000000;
        private const uint STATUS2_IPURGING_RNS = 0x40000000;
        private const uint STATUS2_IPURGING_INJ = 0x80000000;

        // STATUS3
        private const uint STATUS3_INITCONC = 0x00000080;

        // STATUS4
        private const uint STATUS4_WAITCOOLER = 0x00000010;
        /// <summary>
        /// IsReady requires the cooler, cell A, cell B and RID wait bits to be clear, which gives
        /// the mask 0x10 + 0x20 + 0x40 + 0x80000 = 0x80070. STATUS4_LOGEVENT is not part of that
        /// test.
        /// </summary>
        private const uint STATUS4_WAITCELLA = 0x00000020;
        private const uint STATUS4_WAITCELLB = 0x00000040;
        private const uint STATUS4_LOGEVENT = 0x1000;
        private const uint STATUS4_WAITRID = 0x00080000;

        // STATUS6
        private const uint STATUS6_PPURGING_A2 = (0x00000800);
        private const uint STATUS6_PPURGING_B2 = (0x00001000);
        private const uint STATUS6_PPURGING_C2 = (0x00002000);
        private const uint STATUS6_PPURGING_D2 = (0x00004000);

        // RID STATUS
        private const uint RIDSTATUS_DETAPURGE = 0x01;
        /// <summary>
        /// RIDPurge tests the first two RIDSTATUS bits, 0x01 for port 0 and 0x02 for port 1, to
        /// choose between its two commands.
        /// </summary>
        private const uint RIDSTATUS_DETBPURGE = 0x02;
        private const uint RIDSTATUS_DETARECYCLEVALVE = 0x04;
        private const uint RIDSTATUS_DETBRECYCLEVALVE = 0x08;

        // RID-A Alarm Status
        private const uint RIDASTATUS_DETAFATALERROR = 0x01;
        /// <summary>
        /// RIDAutoPurge reads only the auto-purge bit (0x80) of RIDASTATUS or RIDBSTATUS to decide
        /// whether to switch auto purge on or off.
        /// </summary>
        private const uint RIDASTATUS_DETAALARMERROR = 0x02;
        private const uint RIDASTATUS_DETASEEKINGHOME = 0x04;
        private const uint RIDASTATUS_DETABALANCE = 0x08;
        private const uint RIDASTATUS_DETABUSY1 = 0x20;
        private const uint RIDASTATUS_DETABUSY2 = 0x40;
        private const uint RIDASTATUS_DETAAUTOPURGE = 0x80;
        private const uint RIDASTATUS_DETALOSEBALANCE = 0x2000;

        // RID-B Alarm Status
        private const uint RIDBSTATUS_DETBFATALERROR = 0x01;
        private const uint RIDBSTATUS_DETBALARMERROR = 0x02;
        private const uint RIDBSTATUS_DETBSEEKINGHOME = 0x04;
        private const uint RIDBSTATUS_DETBBALANCE = 0x08;
        private const uint RIDBSTATUS_DETBBUSY1 = 0x20;
        private const uint RIDBSTATUS_DETBBUSY2 = 0x40;
        private const uint RIDBSTATUS_DETBAUTOPURGE = 0x80;
        private const uint RIDBSTATUS_DETBLOSEBALANCE = 0x2000;

        // SIL STATUS
        private const uint SILST_INSTALLED = (0x00000001);
        /// <summary>
        /// SILST bits are checked by IsBusy only while _lenv.Ainj is 1. Rinse alone means busy;
        /// inject, transmit or stop mean busy only when no overlap is pending.
        /// </summary>
        private const uint SILST_INJECT = (0x00000002);
        private const uint SILST_TRANSMIT = (0x00000004);
        private const uint SILST_RINSE = (0x00000008);
        private const uint SILST_ERROR = (0x00000020);
        private const uint SILST_STOP = (0x00000040);
        private const uint SILST_STOPREQ = (0x00000080);


        // Data Index
        private const int IDX_LOCALTBL = 405;

        /// <summary>
        /// Indices into _lmon that WaitRack reads with GetUI1 for rack numbers 1, 2 and 3
        /// respectively.
        /// </summary>
        private const int IDX_LRACKID = 1193;
        private const int IDX_MRACKID = 1194;
        private const int IDX_RRACKID = 1195;

        #endregion

        #region 内部フィールド

        private bool _connected;
        private int[] _localTable;
        private bool _keyLock;
        private int _errorStatus;
        private int _notReadyStatus;
        private string _address;
        private WSAProtNET _wsaProt;
        private CBMDevice _cbmDevice;
        private CBMCommand _cbmCommand;
        private CBMFile _cbmFile;
        private LENV_LC2030 _lenv;
        private LCNF _lcnf;
        private CbmAuxConfig _auxCnf;
        private LMON _lmon;
        private LPAR _lpar;
        private List<ProgramPair> _prgList;
        private LTBL _ltbl;
        private LPRP[] _lprp;
        private LERR_LC2030 _lerr;
        private LCHK _lchk;
        private LRCK _lrck;
        private LEL2 _lelu;
        private LVPR[] _lvpr;
        private LLOG[] _llog;
        private LPIF _lpif;
        private AcqData _acqData;
        private LBUF[] _lbuf;
        private LBufSt _lbufSt;
        private int _lbufLvl;
        private ADBuf[] _dataBuffer;
        private ADBufSt _stLogBuffer;
        private MDBufMon _monitorDataBuffer;
        /// <summary>
        /// Per-channel buffering flags set by SetupBuffering. Slot 6 is used for the status log and
        /// mirrors _stLogBuffer.BufUse, so the array needs at least seven entries.
        /// </summary>
        private bool[] _bufUse;
        private int[] _smpRate;
        private int[] _acqEndTime;
        private int _stopTime;
        private EnumSolventDeliveryMode _pumpMode;
        private EnumPressureUnit _pressureUnit;
        private LENV_LC2030 _envPar;
        private LTBL _silPar;
        private SilTbl _silTbl;
        private SilTbl _ovlTbl;
        private bool _syncInj;
        private bool _useSIL;
        private bool _useFRC;
        private bool _enableOverlapInjection;
        private bool _autoZero1;
        private bool _autoZero2;
        private bool[] _ctoSel;
        private LEL2 _eluCnf;
        private float _delayVol;
        private byte _useSVial;
        private byte _sVialNdstk;
        private byte _silent;
        private byte _fastInj;
        private bool _gradientAdjustmentEnabled;
        /// <summary>
        /// Holds the value of SIL parameter code 7 that SetSilPar takes out when gradient
        /// adjustment is on; the parameter itself is then stored as 0.
        /// </summary>
        private int _silPar_ONTMINJ;

        private Thread _monitorThread;
        private AutoResetEvent _stopMonitorThreadEvent;
        private AutoResetEvent _monitorTimerEvent;
        private int _monitorCycle;
        private bool _monitorThreadRunning;
        private bool _acquisitionRunning;
        private bool[] _bufRunning;
        private bool _needsUpdateLENV;
        private bool _needsUpdateLPAR;
        private bool _needsUpdateLPRG;
        private bool _needsUpdateLTBL;
        /// <summary>
        /// Rack awaited by WaitRack: a negative value means no wait is set, and 1 to 3 select which
        /// rack index is read. In _waitRackCode, a negative value means any code other than 252
        /// ends the wait.
        /// </summary>
        private int _waitRackNo;
        private int _waitRackCode;
        private int _injectionID;
        /// <summary>
        /// ushort.MaxValue marks that no overlapped injection is pending; IsBusy and SetSilPar both
        /// test for this marker.
        /// </summary>
        private int _overlapID;
        private bool _overlapTableDownloaded;
        private SilTbl _nextSilTbl;
        private bool _previewRun;

        private Thread _systemCheckThread;
        private AutoResetEvent _systemCheckStartEvent;
        private AutoResetEvent _systemCheckCancelEvent;
        private CbmSystemCheck _systemCheck;
        private EnumSystemCheckState _systemCheckRunState;
        private bool _systemCheckRunning;
        private string _systemCheckLastResult;
        private string _systemCheckLastDateChecked;

        private Thread _autoPurgeThread;
        private AutoResetEvent _autoPurgeStartEvent;
        private AutoResetEvent _autoPurgeCancelEvent;
        private Queue<int> _autoPurgeCancelQueue;
        private CbmAutoPurge _autoPurge;

        private Thread _shutdownThread;
        private AutoResetEvent _shutdownEvent;

        private Thread _commErrorThread;
        private AutoResetEvent _commErrorThreadEvent;
        private Queue<int> _commErrorQueue;

        private Thread _cbmErrorThread;
        private AutoResetEvent _cbmErrorThreadEvent;
        private Queue<CbmErrorQueueItem> _cbmErrorQueue;

        private Thread _cbmKeyOperationThread;
        private AutoResetEvent _cbmKeyOperationThreadEvent;
        private Queue<LCEvent> _cbmKeyOperationQueue;

        private ComponentConfig _componentConfig;
        private bool[] _installed_Analog;
        private IPdaConnection _pda;
        private bool _powerOffAfterShutDown;
        private bool _startup;
        private bool _sequenceRunning;
        private bool _shuttingDown;

        #endregion

        #region 公開イベント

        /// <summary>
        /// LC-2030との通信でエラーがあったときに発行されるイベント
        /// </summary>
        public event CbmCommErrorEventHandler CbmCommErrorEvent;

        /// <summary>
        /// LC-2030で動作中エラーが発生したときに発行されるイベント
        /// </summary>
        public event CbmErrorEventHandler CbmErrorEvent;

        /// <summary>
        /// LC-2030の操作盤のSTARTKEYが押されたことを通知するイベント。
        /// </summary>
        public event CbmKeyOperationEventHandler CbmKeyOperationEvent;

        /// <summary>
        /// 圧力単位が変更されたことを通知するイベント。
        /// </summary>
        public event PressureUnitChangedEventHandler PressureUnitChanged;

        public event BufferDataReceivedEventHandler BufferDataReceived;

        public event MonitorDataReceivedEventHandler MonitorDataReceived;

        public event MethodDataReceivedEventHandler MethodDataReceived;

        #endregion

        #region 公開プロパティ

        /// <summary>
        /// The setter always stores the mode, but sends it with DownloadSlvMod only while
        /// connected, so a mode set offline stays only in _pumpMode.
        /// </summary>
        public EnumSolventDeliveryMode SlvMod
        {
            get { return _pumpMode; }
            set
            {
                _pumpMode = value;
                if (Connected) DownloadSlvMod();
            }
        }

        /// <summary>
        /// The setter copies the unit into _lbufSt and raises PressureUnitChanged on every
        /// assignment, even when the value is unchanged.
        /// </summary>
        public EnumPressureUnit PressureUnit
        {
            get { return _pressureUnit; }
            set
            {
                _pressureUnit = value;
                _lbufSt.PressureUnit = _pressureUnit;

                // イベント発生
                if (PressureUnitChanged != null)
                {
                    PressureUnitChanged(_pressureUnit);
                }
            }
        }

        public bool SyncInj
        {
            get { return _syncInj; }
            set { _syncInj = value; }
        }

        public bool UseSIL
        {
            get { return _useSIL; }
            set { _useSIL = value; }
        }

        public bool UseFRC
        {
            get { return _useFRC; }
            set { _useFRC = value; }
        }

        public bool EnableOverlapInjection
        {
            get { return _enableOverlapInjection; }
            set { _enableOverlapInjection = value; }
        }
        /// <summary>
        /// Assigning the current value does nothing; a new value is passed on to the PDA connection
        /// through OnStopTimeChanged.
        /// </summary>
        public int StopTime
        {
            get { return _stopTime; }
            set
            {
                if (_stopTime == value) return;
                _stopTime = value;
                OnStopTimeChanged();
            }
        }
        /// <summary>
        /// Passes _stopTime multiplied by 60 to the PDA connection, so 10 becomes 600; without a
        /// PDA connection the value stays only in _stopTime.
        /// </summary>
        private void OnStopTimeChanged()
        {
            if (_pda == null) return;
            _pda.CBMStopTime = _stopTime * 60;
        }

        public bool Connected
        {
            get { return _connected; }
        }

        public int ErrorStatus
        {
            get { return _errorStatus; }
        }

        public int NotReadyStatus
        {
            get { return _notReadyStatus; }
        }

        /// <summary>
        /// The checks run from driver-level activities down to device status bits, and the first
        /// match returns true. While disconnected the result is false.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                if (!Connected) return false;

                // LCDriverがシャットダウン中
                if (_shuttingDown) return true;

                // システムチェック中
                if (IsSystemCheckRunning) return true;

                // オートパージ中
                if (IsAutoPurgeRunning) return true;

                // インジェクション待機中
                if (_lmon.INJECT == 1)
                {
                    // An injection wait counts as busy only when no overlap is pending, that is,
                    // when _overlapID still holds the ushort.MaxValue marker.
                    if (_overlapID == ushort.MaxValue)
                    {
                        return true;
                    }
                }

                // Mask 0x0004 + 0x0008 + 0x0020 + 0x0800 = 0x082C, so any of run, pause, hold or
                // purge makes the instrument busy.
                if ((_lmon.STATUS1 & (STATUS1_RUN + STATUS1_PAUSE + STATUS1_HOLD + STATUS1_PURGE)) != 0) return true;

                // SIL系
                if (_lenv.Ainj == 1)
                {
                    // リンス中
                    if ((_lmon.SILST & (uint)SILST_RINSE) != 0) return true;

                    // Inject, transmit or stop on SILST count as busy only without a pending
                    // overlap; while an overlap is pending these three states are ignored here.
                    if ((((_lmon.SILST & (uint)SILST_INJECT) != 0) || 
                        ((_lmon.SILST & (uint)SILST_TRANSMIT) != 0) || 
                        ((_lmon.SILST & (uint)SILST_STOP) != 0)) && 
                        (_overlapID == ushort.MaxValue)) return true;
                    
                }

                return false;
            }
        }

        public bool IsReady
        {
            get
            {
                if (!Connected) return false;

                // A connected instrument is ready only if it is not in error, not busy, both
                // status counters are zero, and the status bits below agree.
                if (IsError) return false;
                if (IsBusy) return false;
                if (ErrorStatus != 0) return false;
                if (NotReadyStatus != 0) return false;

                // ACT ONかつREADYの時のみtrue
                if ((_lmon.STATUS1 & (STATUS1_READY + STATUS1_CTONOTREADY + STATUS1_ACTIVATE +
                STATUS1_WAITCTO)) == STATUS1_READY + STATUS1_ACTIVATE)
                {
                    // Reached only when, of READY, CTONOTREADY, ACTIVATE and WAITCTO, exactly
                    // READY and ACTIVATE are set: STATUS1 0x0101 passes, while 0x0103 fails on
                    // CTONOTREADY. None of the STATUS4 wait bits may then be set.
                    if ((_lmon.STATUS4 & (STATUS4_WAITCOOLER + STATUS4_WAITCELLA + STATUS4_WAITCELLB + STATUS4_WAITRID)) == 0) return true;
                }

                return false;
            }
        }

        public bool IsError
        {
            get
            {
                if (!Connected) return false;
                if ((_lmon.STATUS1 & (uint)STATUS1_ERROR) != 0) return true;
                return false;
            }
        }

        /// <summary>
        /// The setter sends the lock or unlock command without checking Connected, then stores the
        /// flag and mirrors it to the PDA connection. Commands here test this stored flag and
        /// return false or do nothing while it is true.
        /// </summary>
        public bool KeyLock
        {
            get { return _keyLock; }
            set
            {
              	lock (_cbmDevice)
                {
                    if (value) _cbmCommand.Exec("KEYLOK 4");
                    else _cbmCommand.Exec("KEYLOK -4");
                }

                _keyLock = value;

                if (_pda != null) _pda.SystemKeyLock = _keyLock;
            }
        }
        public bool WaitRack
        {
            get
            {
                if (!Connected) return false;

                // 設定なし
                if (_waitRackNo < 0) return false;

                // RackAGタイプチェック(BN:252)
                int rackCode = 252;

                // Rack numbers other than 1 to 3 leave rackCode at 252, which the check below
                // treats as still waiting.
                switch (_waitRackNo)
                {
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

                // A code of 252 keeps the wait going regardless of _waitRackCode.
                if (rackCode == 252) return true;

                // 条件付きラック要求
                if (_waitRackCode < 0) return false;

                // With a specific code requested, a matching rack ends the wait; for example,
                // _waitRackCode 5 with rack code 5 gives false.
                if (rackCode == _waitRackCode) return false;

                // A rack with a different code reports error 6 through NotifyCbmError and keeps
                // waiting. Each read of the property in this state reports the error again.
                NotifyCbmError(6, null);
                return true;
            }
        }
        /// <summary>
        /// True only when overlap injection is enabled and the overlap table has also been
        /// downloaded.
        /// </summary>
        public bool InjectionOverlapped
        {
            get
            {
                if (_enableOverlapInjection && _overlapTableDownloaded) return true;
                return false;
            }
        }
        public LCNF Cnf
        {
            get { return _lcnf; }
        }

        /// <summary>
        /// Maps a configuration number to the DevCnf of the matching component; unlisted numbers
        /// such as 7, 8 or 11 return null. StUseFlag uses the same mapping, so the two switches
        /// must be kept in step.
        /// </summary>
        public LcnfSt StInf(int cnfNo)
        {
            switch (cnfNo)
            {
                case 0:   // CNTRL
                    return _componentConfig.Syscon.DevCnf;

                case 1:   // 1st LC Pump
                    return _componentConfig.Pump(0).DevCnf;

                case 2:   // 2nd LC Pump
                    return _componentConfig.Pump(1).DevCnf;

                case 3:   // 3rd LC Pump
                    return _componentConfig.Pump(2).DevCnf;

                case 4:   // 4th LC Pump
                    return _componentConfig.Pump(3).DevCnf;

                case 9:   // SIL 
                    return _componentConfig.Sampler.DevCnf;

                case 10:   // COL-OVEN
                    return _componentConfig.Oven(0).DevCnf;

                case 43:   // REAGENT-OVEN
                    return _componentConfig.Oven(1).DevCnf;

                case 44:   // COLUMN OVEN LEFT
                    return _componentConfig.Oven(2).DevCnf;

                case 45:   // COLUMN OVEN MIDDLE
                    return _componentConfig.Oven(3).DevCnf;

                case 5:   // Detector 1st
                    return _componentConfig.Detector(0).DevCnf;

                case 6:   // Detector 2nd
                    return _componentConfig.Detector(1).DevCnf;

                case 12:   // ANALOG INPUT CHANNEL 1
                    return _componentConfig.Subcon(0).DevCnf;

                case 13:   // ANALOG INPUT CHANNEL 2
                    return _componentConfig.Subcon(1).DevCnf;

                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Uses the same number mapping as StInf but returns UseFlag; unlisted numbers give false.
        /// </summary>
        public bool StUseFlag(int cnfNo)
        {
            switch (cnfNo)
            {
                case 0:   // CNTRL
                    return _componentConfig.Syscon.UseFlag;

                case 1:   // 1st LC Pump
                    return _componentConfig.Pump(0).UseFlag;

                case 2:   // 2nd LC Pump
                    return _componentConfig.Pump(1).UseFlag;

                case 3:   // 3rd LC Pump
                    return _componentConfig.Pump(2).UseFlag;

                case 4:   // 4th LC Pump
                    return _componentConfig.Pump(3).UseFlag;

                case 9:   // SIL 
                    return _componentConfig.Sampler.UseFlag;

                case 10:   // COL-OVEN
                    return _componentConfig.Oven(0).UseFlag;

                case 43:   // REAGENT-OVEN
                    return _componentConfig.Oven(1).UseFlag;

                case 44:   // COLUMN OVEN LEFT
                    return _componentConfig.Oven(2).UseFlag;

                case 45:   // COLUMN OVEN MIDDLE
                    return _componentConfig.Oven(3).UseFlag;

                case 5:   // Detector 1st
                    return _componentConfig.Detector(0).UseFlag;

                case 6:   // Detector 2nd
                    return _componentConfig.Detector(1).UseFlag;

                case 12:   // ANALOG INPUT CHANNEL 1
                    return _componentConfig.Subcon(0).UseFlag;

                case 13:   // ANALOG INPUT CHANNEL 2
                    return _componentConfig.Subcon(1).UseFlag;

                default:
                    break;
            }

            return false;
        }
        public ICbmAuxConfig AuxConfig
        {
            get { return _auxCnf; }
        }

        public string PdaServerName
        {
            get { return (_pda != null) ? _pda.ServerInfo.ServerName : string.Empty; }
        }

        public LENV_LC2030 Env
        {
            get { return _lenv; }
        }

        public LMON Mon
        {
            get { return _lmon; }
        }

        public LPAR Par
        {
            get { return _lpar; }
        }

        public LTBL SilPar
        {
            get { return _silPar; }
        }

        public LCHK ChkPar
        {
            get { return _lchk; }
        }

        public LRCK Rck
        {
            get { return _lrck; }
        }

        public LEL2 Elu
        {
            get { return _lelu; }
        }

        public ICbmSystemCheck SystemCheck
        {
            get { return _systemCheck; }
        }

        #endregion

        #region 公開メソッド
        public ICbmAutoPurge AutoPurge
        {
            get { return _autoPurge; }
        }

        public bool Sleep
        {
            get
            {
                if (!Connected) return false;

                if ((_lmon.STATUS1 & STATUS1_SLEEP) == STATUS1_SLEEP) return true;
                return false;
            }
            set
            {
                if (!Connected) return;

              	lock (_cbmDevice)
                {
                    // true sends "SLEEP 0" and false sends "SLEEP 1". The getter reads the sleep
                    // bit from _lmon.STATUS1, not this setting.
                    if (value)
                        _cbmCommand.Exec("SLEEP 0");
                    else
                        _cbmCommand.Exec("SLEEP 1");
                }
            }
        }

        public bool PowerOn
        {
            get
            {
                if (!Connected) return false;
                // If any of the low three bits (0x7) of STATUS6 is set, power is reported as off.
                if ((_lmon.STATUS6 & 0x00000007u) != 0) return false;
                return true;
            }
            // Like the other setters here, this is silently ignored while disconnected or
            // key-locked.
            set
            {
                if (!Connected) return;
                if (KeyLock) return;
                SetPowerOn(value);
            }
        }

        public bool ActOn
        {
            get
            {
                if (!Connected) return false;
                if ((_lmon.STATUS1 & STATUS1_ACTIVATE) == 0) return false;
                // Activation also requires the pump to be on when a pump is used, and the oven to
                // be on when an oven is used.
                if (_componentConfig.IsPumpUsed && (!PumpOn)) return false;
                if (IsOvenUsed && (!OvenOn)) return false;
                return true;
            }
            set
            {
                if (!Connected) return;
                if (KeyLock) return;
                SetActOn(value);
            }
        }

        public bool PumpOn
        {
            get
            {
                if (!Connected) return false;

                return (_lmon.STATUS2 & STATUS2_PUMPON) != 0 ? true : false;
            }
            set
            {
                if (!Connected) return;
                if (KeyLock) return;
                SetPumpOn(value);
            }
        }

        public bool OvenOn
        {
            get
            {
                if (!Connected) return false;


                var sta1 = _lmon.STATUS1;
                var sta2 = _lmon.STATUS2;
                uint ovenOnFlag = 0;
                // Builds the set of STATUS1 bits expected for each online oven whose LPAR value at
                // its OVENTCODES entry is nonzero.
                for (var i = 0; i < 4; i++)
                {
                    if (!(_componentConfig.Oven(i).IsOnline)) continue;
                    if (_lpar.GetValue(OVENTCODES[i]) != 0) ovenOnFlag |= OVENONMASKS[i];
                }

                // If no oven has a nonzero set value, the result is off. Otherwise STATUS2_OVENON
                // and every collected bit must be set; for example, ovens 0 and 2 enabled with
                // only oven 0's bit present gives false.
                if (ovenOnFlag == 0) return false;
                if ((sta2 & STATUS2_OVENON) == 0) return false;
                return (sta1 & ovenOnFlag) == ovenOnFlag ? true : false;
            }
            set
            {
                if (!Connected) return;
                if (KeyLock) return;
                SetOvenOn(value);
            }
        }

        public bool PowerOffAfterShutDown
        {
            get { return _powerOffAfterShutDown; }
            set { _powerOffAfterShutDown = value; }
        }

        public bool SequenceRunning
        {
            get { return _sequenceRunning; }
            set { _sequenceRunning = value; }
        }

        /// <summary>
        /// Only signals _shutdownEvent and returns at once, so true means the request was
        /// signalled, not that shutdown has finished.
        /// </summary>
        public bool Shutdown()
        {
            if (!Connected) return false;
            _shutdownEvent.Set();
            return true;
        }

        /// <summary>
        /// エラーを解除する。
        /// </summary>
        public bool ClearError()
        {
            var retry = 0;
            if (Connected)
            {
              	lock (_cbmDevice)
                {
                    retry = _cbmCommand.Exec("ERRCD");
                }
            }
            // Runs even when disconnected; in that case retry is still 0, so the method returns
            // true without sending ERRCD. WaitCount is set to 2, as LCStop does.
            _lerr = null;
            _lmon.WaitCount = 2;
            return (retry == 0);
        }

        /// <summary>
        /// リンスを実施する。
        /// </summary>
        public bool Rinse()
        {
            if (!Connected) return false;
            if (KeyLock) return false;
            var retry = 0;
          	// Each device command in these methods is sent inside lock(_cbmDevice) so that
          	// exchanges on the shared device do not interleave. A zero result from Exec is taken
          	// as success.
          	lock (_cbmDevice)
            {
                retry = _cbmCommand.Exec("RINSE");
            }
            return (retry == 0);
        }

        /// <summary>
        /// パージを実施する。
        /// </summary>
        public bool Purge()
        {
            if (!Connected) return false;
            if (KeyLock) return false;
            var retry = 0;
          	lock (_cbmDevice)
            {
                retry = _cbmCommand.Exec("SIL.APG");
            }
            return (retry == 0);
        }
        /// <summary>
        /// LCをストップする。
        /// </summary>
        public bool LCStop()
        {
            if (!Connected) return false;
            if (KeyLock) return false;
            var retry = 0;
          	lock (_cbmDevice)
            {
                retry = _cbmCommand.Exec("STOP");
            }
            _lmon.WaitCount = 2;		// 暫定：STOP後フェーズが進むので点がうたないようにするためのDelay.
            return (retry == 0);
        }

        /// <summary>
        /// 検出器のゼロ点調整を行う。
        /// </summary>
        public bool DetZero(int port)
        {
            if (!Connected) return false;
            if (KeyLock) return false;
            var request = string.Empty;
            // Port 0 and port 1 select the two detector commands; any other port returns false
            // without sending anything.
            switch (port)
            {
                case 0:
                    request = "AZERO";
                    break;
                case 1:
                    request = "BZERO";
                    break;
                default:
                    return false;
            }
            var retry = 0;
          	lock (_cbmDevice)
            {
                retry = _cbmCommand.Exec(request);
            }
            return (retry == 0);
        }


        public bool ADZero(int port)
        {
            if (!Connected) return false;
            if (KeyLock) return false;
            var request = string.Empty;
            // Port 0 sends OPZERO=1 and port 1 sends OPZERO=2, so the command's channel number is
            // the port plus one; other ports return false.
            switch (port)
            {
                case 0:
                    request = "OPZERO=1";
                    break;
                case 1:
                    request = "OPZERO=2";
                    break;
                default:
                    return false;
            }
            var retry = 0;
          	lock (_cbmDevice)
            {
                retry = _cbmCommand.Exec(request);
            }
            return (retry == 0);
        }

        public bool ADFree(int port)
        {
            if (!Connected) return false;
            if (KeyLock) return false;
            var request = string.Empty;
            // Uses the same port-to-channel mapping as ADZero, with the OPFREE command.
            switch (port)
            {
                case 0:
                    request = "OPFREE=1";
                    break;
                case 1:
                    request = "OPFREE=2";
                    break;
                default:
                    return false;
            }
            var retry = 0;
          	lock (_cbmDevice)
            {
                retry = _cbmCommand.Exec(request);
            }
            return (retry == 0);
        }

        /// <summary>
        /// 検出器のバランスをとる。
        /// </summary>
        public bool Balance(int port)
        {
            if (!Connected) return false;
            if (KeyLock) return false;
            var request = string.Empty;
            switch (port)
            {
                case 0:
                    request = "ABALANC";
                    break;
                case 1:
                    request = "BBALANC";
                    break;
                default:
                    return false;
            }
            var retry = 0;
          	lock (_cbmDevice)
            {
                retry = _cbmCommand.Exec(request);
            }
            return (retry == 0);
        }

        public bool RIDPurge(int port)
        {
            if (!Connected) return false;
            if (KeyLock) return false;
            var request = new string[2, 2] { { "AR.FLOW", "AR.CLOS" }, { "BR.FLOW", "BR.CLOS" } };
            // Both ports read the same RIDSTATUS word and are told apart only by their masks.
            var status = new uint[2] { _lmon.RIDSTATUS, _lmon.RIDSTATUS };
            var mask = new uint[2] { RIDSTATUS_DETAPURGE, RIDSTATUS_DETBPURGE };
            var retry = 0;

            lock (_cbmDevice)
            {
                // Toggles purge: the FLOW command is sent if the port's purge bit is clear,
                // otherwise CLOS. For example, port 1 with RIDSTATUS 0x02 sends BR.CLOS. port must
                // be 0 or 1 because it indexes the two-element arrays directly.
                retry = _cbmCommand.Exec(request[port, (status[port] & mask[port]) != mask[port] ? 0 : 1]);
            }
            return (retry == 0);
        }

        public bool RIDAutoPurge(int port)
        {
            if (!Connected) return false;

            if (KeyLock) return false;

            var status = new uint[2] { _lmon.RIDASTATUS, _lmon.RIDBSTATUS };
            var mask = new uint[2] { RIDASTATUS_DETAAUTOPURGE, RIDBSTATUS_DETBAUTOPURGE };
            var request = new string[2] { "ARIDPRG", "BRIDPRG" };
            var retry = 0;

            lock (_cbmDevice)
            {
                // Sends 1 when the port's auto-purge bit is clear and 0 when it is set, so each
                // call toggles the state. port must be 0 or 1.
                retry = _cbmCommand.Set(request[port], (status[port] & mask[port]) != mask[port] ? 1f : 0f);
            }
            return (retry == 0);
        }

        /// <summary>
        /// Unlike the other RID commands, this does not check KeyLock; the time is sent as a float,
        /// for example 30 as 30f.
        /// </summary>
        public bool SetRIDAutoPurgeTime(int port, int time)
        {
            if (!Connected) return false;

            var request = new string[2] { "ARIDPTM", "BRIDPTM" };
            var retry = 0;

            lock (_cbmDevice)
            {
                retry = _cbmCommand.Set(request[port], (float)time);
            }
            return (retry == 0);
        }

        public bool ConnectInstrument()
        {
            return true;
        }

        /// <summary>
        /// Refuses while the key lock flag is set; otherwise it only returns true.
        /// </summary>
        public bool DisconnectInstrument()
        {
            if (KeyLock) return false;

            return true;
        }

        /// <summary>
        /// Refused while disconnected or busy. The rack definitions are written to the device as
        /// file "lrck." while the device lock is held.
        /// </summary>
        public bool SetRckInf(List<RckDef> rackdefList)
        {
            if (!Connected) return false;
            if (IsBusy) return false;
            int retry;

          	lock (_cbmDevice)
            {
                // Open file "lrck."
                retry = _cbmFile.Open("lrck.", 'W');
                if (retry == 0)
                {
                    // Create file and send command
                    var sendData = LRCK.CreateFile(rackdefList);

                    int writelen;
                    // retry now carries the write result; the file is closed whether or not the
                    // write succeeded.
                    retry = _cbmFile.Write(sendData, 0, sendData.Length, out writelen);

                    // Close file 
                    _cbmFile.Close();
                }
            }
            // On success the rack information is read back through UploadRckInf, outside the
            // device lock.
            if (retry == 0) UploadRckInf();
            return (retry == 0);
        }

        /// <summary>
        /// The first call stores a Clone of eluCnf; later calls copy into that same instance with
        /// Set, so the stored object is never replaced.
        /// </summary>
        public bool SetEluCnf(LEL2 eluCnf)
        {
            if (_eluCnf == null)
                _eluCnf = eluCnf.Clone();
            else _eluCnf.Set(eluCnf);
            return true;
        }
        /// <summary>
        /// chNo is used as an array index with no range check.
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
        /// Only stores the reference; nothing is sent to the device here.
        /// </summary>
        public void SetEnvPar(LENV_LC2030 envPar)
        {
            _envPar = envPar;
        }

        /// <summary>
        /// パラメータ設定。
        /// </summary>
        public void SetSilPar(List<SilPar> paramList)
        {
            // Does nothing unless the device is open. A pending overlap is cancelled before
            // _silPar is changed.
            if (!_cbmDevice.Opened) return;
            if (_overlapID != ushort.MaxValue)
            {
                CancelOverlap();
            }

            foreach (SilPar param in paramList)
            {
                // With gradient adjustment on, the code 7 value is kept in _silPar_ONTMINJ and set
                // to 0 on the passed-in param object itself before it is stored, so 0 is what gets
                // downloaded.
                if (_gradientAdjustmentEnabled && param.Code == 7)
                {
                    _silPar_ONTMINJ = param.GetUI2();
                    param.SetUI2(0);
                }
                _silPar.SetSilPar(param);
            }
            // All parameters are first applied to _silPar and then sent in one DownloadSilPar
            // call.
            DownloadSilPar();
        }

        /// <summary>
        /// タイムテーブル設定
        /// </summary>
        public void SetSilTbl(SilTbl silTbl)
        {
            _silTbl = silTbl;
        }

        /// <summary>
        /// Works like SetSilPar but neither cancels a pending overlap nor treats code 7 specially.
        /// </summary>
        public void SetOvlPar(List<SilPar> paramList)
        {
            if (!_cbmDevice.Opened) return;
            foreach (SilPar param in paramList)
            {
                _silPar.SetSilPar(param);
            }
            DownloadSilPar();
        }

        public void SetOvlTbl(SilTbl ovlTbl)
        {
            _ovlTbl = ovlTbl;
        }

        /// <summary>
        /// 前処理プログラムを設定
        /// </summary>
        public void SetPreProg(LPRP[] program)
        {
            // Copies exactly 20 entries, so program must hold at least 20 and _lprp must have room
            // for 20.
            for (var idx = 0; idx < 20; idx++)
            {
                _lprp[idx] = program[idx];
            }
        }

        public void SetWaitRack(int rackNo, int rackCode)
        {
            ClearWaitRack();
            _waitRackNo = rackNo;
            _waitRackCode = rackCode;
            // Reading WaitRack here can already report error 6 for a mismatched rack. Waiting
            // starts only when the property says the wait is still on.
            if (WaitRack) StartWaitRack();
        }
        public void SetFrcPar(LFRC frcPar)
        {

        }
        /// <summary>
        /// Ports other than 0 and 1 are ignored.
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
            }
        }

        /// <summary>
        /// chNo indexes three parallel arrays and must be within their bounds; the values are only
        /// stored here.
        /// </summary>
        public void SetupBuffering(int chNo, bool bufUse, int smpRate, int endTime)
        {
            _bufUse[chNo] = bufUse;
            _smpRate[chNo] = smpRate;
            _acqEndTime[chNo] = endTime;
        }

        public void SetupStatusLog(int index, bool bufUse)
        {
            _stLogBuffer.EnableADBuf(index, bufUse);
            // After each change, slot 6 of _bufUse follows the status log buffer's overall BufUse.
            _bufUse[6] = _stLogBuffer.BufUse;
        }
        public void SetupMonitorBuffering(int index, bool bufUse)
        {
            _monitorDataBuffer.EnableMDBuf(index, bufUse);
        }
        #endregion
    }
}
