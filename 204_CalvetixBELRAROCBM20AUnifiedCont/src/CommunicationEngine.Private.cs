/*
 * Holds the constants, cached device state, worker-thread handles and public properties of the CBM
 * communication engine. Most properties are derived from the status words held in _lmon (STATUS1,
 * STATUS2, STATUS4, SILST) using the bit masks declared here. They return false when not
 * connected. Setters and commands send text commands through _cbmCommand.Exec while holding a lock
 * on _cbmDevice, so that only one command is in flight on the device at a time. Shutdown only
 * signals _shutdownEvent, and the key-lock flag gates the ActOn, PumpOn, OvenOn and Rinse
 * commands.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Threading;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
    public partial class CommunicationEngine : ICbmConnection
    {
        private const int FLOWPROGRAM_START_INDEX = 100;
        private const int MINSTOPTIME = 1;
        private const int MINACQUISITIONTIME = 3;
        private const int PREVIEW_STOPTIME = 60000;
        /// <summary>
        /// Bit masks tested against _lmon.STATUS1; IsBusy, IsReady, IsError, Sleep and ActOn each
        /// combine a different subset of them.
        /// </summary>
        private const UInt32 STATUS1_READY = 0x000000001;
        private const UInt32 STATUS1_CTONOTREADY = 0x000000002;
        private const UInt32 STATUS1_RUN= 0x000000004;
        private const UInt32 STATUS1_PAUSE = 0x000000008;
        private const UInt32 STATUS1_HOLD = 0x000000020;
        private const UInt32 STATUS1_ERROR = 0x000000040;
        private const UInt32 STATUS1_ACTIVATE = 0x000000100;
        private const UInt32 STATUS1_PURGE = 0x000000800;
        private const UInt32 STATUS1_WAITCTO = 0x000004000;
        private const UInt32 STATUS1_SLEEP = 0x000008000;
        private const UInt32 STATUS1_WARNING = 0x000010000;
        private const UInt32 STATUS1_PUMPAON = 0x000040000;
        private const UInt32 STATUS1_PUMPBON = 0x000080000;
        private const UInt32 STATUS1_PUMPCON = 0x000100000;
        private const UInt32 STATUS1_PUMPDON = 0x000200000;
        private const UInt32 STATUS1_CTOAON = 0x004000000;
        private const UInt32 STATUS1_CTOBON = 0x008000000;
        private const UInt32 STATUS1_CTOCON = 0x010000000;
        private const UInt32 STATUS1_CTODON = 0x020000000;

        /// <summary>
        /// Bit masks tested against _lmon.STATUS2; PumpOn checks STATUS2_PUMPON and OvenOn checks
        /// STATUS2_OVENON.
        /// </summary>
        private const UInt32 STATUS2_PPURGING_A = 0x00000001;
        private const UInt32 STATUS2_PPURGING_B = 0x00000002;
        private const UInt32 STATUS2_PPURGING_C = 0x00000004;
        private const UInt32 STATUS2_PPURGING_D = 0x00000008;
        private const UInt32 STATUS2_PUMPON = 0x00000020;
        private const UInt32 STATUS2_OVENON = 0x00000040;
        private const UInt32 STATUS2_IPURGING_R0 = 0x08000000;
        private const UInt32 STATUS2_IPURGING_R1 = 0x10000000;
        private const UInt32 STATUS2_IPURGING_R2 = 0x20000000;
        private const UInt32 STATUS2_IPURGING_RNS = 0x40000000;
        private const UInt32 STATUS2_IPURGING_INJ = 0x80000000;

        private const UInt32 STATUS3_INITCONC = 0x00000080;

        /// <summary>
        /// Bit masks for _lmon.STATUS4; IsReady requires these three wait bits, 0x10, 0x20 and 0x40
        /// (together 0x70), to be clear.
        /// </summary>
        private const UInt32 STATUS4_WAITCOOLER = 0x00000010;
        private const UInt32 STATUS4_WAITCELLA = 0x00000020;
        private const UInt32 STATUS4_WAITCELLB = 0x00000040;
        private const UInt32 STATUS4_LOGEVENT = 0x00001000;

        /// <summary>
        /// Bit masks tested against _lmon.SILST; IsBusy consults these only when _lenv.Ainj is 1.
        /// </summary>
        private const UInt32 SILST_INSTALLED = 0x00000001;
        private const UInt32 SILST_INJECT = 0x00000002;
        private const UInt32 SILST_TRANSMIT = 0x00000004;
        private const UInt32 SILST_RINSE = 0x00000008;
        private const UInt32 SILST_ERROR = 0x00000020;
        private const UInt32 SILST_STOP = 0x00000040;
        private const UInt32 SILST_STOPREQ = 0x00000080;

        /// <summary>
        /// The three rack indexes are byte positions read with _lmon.GetUI1 by WaitRack, one per
        /// rack number 1 to 3.
        /// </summary>
        private const int IDX_LOCALTBL = 405;
        private const int IDX_LRACKID = 1193;
        private const int IDX_MRACKID = 1194;
        private const int IDX_RRACKID = 1195;

        /// <summary>
        /// Rack id that WaitRack treats as no rack present, which keeps it reporting a wait.
        /// </summary>
        private const int RACKID_NONE = 0xfc;

        private bool _connected = false;

        /// <summary>
        /// Seven-entry table, initialised to zeros.
        /// </summary>
        private int[] _localTable = new int[7] { 0, 0, 0, 0, 0, 0, 0 };
        private int _errorStatus = 0;
        private int _notReadyStatus = 0;

        String _address;
        WSAProtNET _wsaProt;
        CBMDevice _cbmDevice;
        CBMCommand _cbmCommand;
        CBMFile _cbmFile;
        LENV _lenv;
        LCNF _lcnf;
        CbmAuxConfig _auxCnf;
        LMON _lmon;
        LPAR _lpar;
        List<ProgramPair> _prgList;
        LTBL _ltbl;
        LPRP[] _lprp;
        LERR _lerr;
        LCHK _lchk;
        LRCK _lrck;
        LELU _lelu;
        LVPR[] _lvpr;
        LPIF _lpif;
        AcqData _acqData;
        LBUF[] _lbuf;
        LBufSt _lbufSt;
        /// <summary>
        /// Level counter that accompanies _lbuf and _lbufSt; it starts at zero.
        /// </summary>
        int _lbufLvl = 0;
        ADBuf[] _dataBuffer;
        ADBufSt _stLogBuffer;
        MDBufMon _monitorDataBuffer;
        bool[] _bufUse;
        int[] _smpRate;
        int[] _acqEndTime;
        int _stopTime;
        PumpMode _pumpMode;
        EnumPressureUnitType _pressureUnit;

        LENV _envPar;		                    //==== parameter ====================
        LTBL _silPar;
        SilTbl _silTbl;
        SilTbl _ovlTbl;
        bool _syncInj;
        bool _useSIL;
        bool _useFRC;
        bool _enableOverlapInjection = false;
        bool _autoZero1 = false;
        bool _autoZero2 = false;
        bool[] _ctoSel;

        /// <summary>
        /// Monitor worker: the thread, its stop event, its timer event and its cycle value are kept
        /// together with a running flag.
        /// </summary>
        Thread _monitorThread;
        AutoResetEvent _stopMonitorThreadEvent;
        AutoResetEvent _monitorTimerEvent;
        int _monitorCycle;
        bool _monitorThreadRunning;

        bool _acquisitionRunning;
        bool[] _bufRunning;

        bool _needsUpdateLENV;
        bool _needsUpdateLPAR;
        bool _needsUpdateLPRG;
        bool _needsUpdateLTBL;
        /// <summary>
        /// A value of -1 disables the rack wait in WaitRack; _waitRackCode of -1 accepts any rack
        /// once one is present.
        /// </summary>
        int _waitRackNo = -1;
        int _waitRackCode = -1;
        bool _keyLock = false;

        /// <summary>
        /// _overlapID is compared with UInt16.MaxValue in IsBusy; that value makes a pending
        /// injection or sampler activity count as busy.
        /// </summary>
        int _injectionID;
        int _overlapID;
        bool _overlapTableDownloaded = false;
        SilTbl _nextSilTbl;
        bool _previewRun;

        /// <summary>
        /// The system-check, auto-purge, shutdown, communication-error, CBM-error and key-operation
        /// workers each pair a Thread with an AutoResetEvent; several also have a queue of pending
        /// items.
        /// </summary>
        Thread _systemCheckThread;
        AutoResetEvent _systemCheckStartEvent;
        AutoResetEvent _systemCheckCancelEvent;
        CbmSystemCheck _systemCheck;
        EnumSystemCheckState _systemCheckRunState;
        bool _systemCheckRunning = false;
        String _systemCheckLastResult;
        String _systemCheckLastDateChecked;

        Thread _autoPurgeThread;
        AutoResetEvent _autoPurgeStartEvent;
        AutoResetEvent _autoPurgeCancelEvent;
        Queue<int> _autoPurgeCancelQueue;
        CbmAutoPurge _autoPurge;

        Thread _shutdownThread;
        AutoResetEvent _shutdownEvent;

        Thread _commErrorThread;
        AutoResetEvent _commErrorThreadEvent;
        Queue<int> _commErrorQueue;

        Thread _cbmErrorThread;
        AutoResetEvent _cbmErrorThreadEvent;
        Queue<CbmErrorQueueItem> _cbmErrorQueue;

        Thread _cbmKeyOperationThread;
        AutoResetEvent _cbmKeyOperationThreadEvent;
        Queue<LCEvent> _cbmKeyOperationQueue;

        ComponentConfig _componentConfig;

        bool[] _installed_Analog;

        private IPdaConnection _pda;

        //====== Event ==================================================
		public event CbmCommErrorEventHandler CbmCommErrorEvent;
		public event CbmErrorEventHandler CbmErrorEvent;
		public event CbmKeyOperationEventHandler CbmKeyOperationEvent;
		/// <summary>
		/// Raised by the PressureUnit setter on every assignment, even when the unit is unchanged.
		/// </summary>
		public event PressureUnitChangedEventHandler PressureUnitChanged;
		public event BufferDataReceivedEventHandler BufferDataReceived;
		public event MonitorDataReceivedEventHandler MonitorDataReceived;
		public event MethodDataReceivedEventHandler MethodDataReceived;

		//====== access property ========================================
		/// <summary>Get/set the pressure data unit.</summary>
		public EnumPressureUnitType PressureUnit {
			get {
				return _pressureUnit;
			}
			// The new unit is also written into _lbufSt, so _lbufSt must already exist before this
			// setter is used.
			set {
				_pressureUnit = value;
				_lbufSt.PressureUnit = _pressureUnit;
				if (null != PressureUnitChanged) {
					PressureUnitChanged(_pressureUnit);
				}
			}
		}

		/// <summary>Read/write Injection synchronization mode flag.</summary>
		public bool SyncInj {
			get {
				return _syncInj;
			}
			set {
				_syncInj = value;
			}
		}

		/// <summary>Read/write SIL use flag.</summary>
		public bool UseSIL {
			get {
				return _useSIL;
			}
			set {
				_useSIL = value;
			}
		}

		/// <summary>Read/write Flow program use flag.</summary>
		public bool UseFRC {
			get {
				return _useFRC;
			}
			set {
				_useFRC = value;
			}
		}

		/// <summary>Read/write Injection overlapping enabled state.</summary>
		public bool EnableOverlapInjection {
			get {
				return _enableOverlapInjection;
			}
			set {
				_enableOverlapInjection = value;
			}
		}

		/// <summary>Read/write stop time.</summary>
		public int StopTime {
			get {
				return _stopTime;
			}
			set {
				_stopTime = value;
			}
		}

		/// <summary>Return <c>true</c> if connected the device.</summary>
		public bool Connected {
			get {
				return _connected;
			}
		}

		/// <summary>Return ERROR STATUS.(LCMON::STATUS1 and LERR::ErrCd)</summary>
		public int ErrorStatus {
			get {
				return _errorStatus;
			}
		}

		/// <summary>Return NOT READY STATUS.(LMON::STATUS1 and LCHK::ChkCd)</summary>
		public int NotReadyStatus {
			get {
				return _notReadyStatus;
			}
		}

		/// <summary>Return <c>true</c> if busy time.</summary>
		public bool IsBusy {
			get {
				if (false == Connected) {
					return false;
				}
                if (this.IsSystemCheckRunning)
                {
                    return true;
                }

                if (this.IsAutoPurgeRunning)
                {
                    return true;
                }

				// An injection in progress counts as busy only while _overlapID equals
				// UInt16.MaxValue (65535).
				if ((1 == _lmon.INJECT) && (UInt16.MaxValue == _overlapID)) {
					return true;
				}

				// Any of the run, pause, hold or purge bits in STATUS1 makes the engine busy.
				if (0 != (_lmon.STATUS1 & (STATUS1_RUN | STATUS1_PAUSE | STATUS1_HOLD | STATUS1_PURGE))) {
					return true;
				}

				// Sampler bits are only considered when _lenv.Ainj is 1. Rinse always counts as
				// busy. Inject, transmit or stop count only under the same _overlapID condition as
				// above.
				if (1 == _lenv.Ainj) {
					if (0 != (_lmon.SILST & SILST_RINSE)) {
						return true;
					}
					if ((0 != (_lmon.SILST & (SILST_INJECT | SILST_TRANSMIT | SILST_STOP))) && (UInt16.MaxValue == _overlapID)) {
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>Return <c>true</c> if ready time.</summary>
		public bool IsReady {
			get {
				if (false == Connected) {
					return false;
				}

				if (IsError) {
					return false;
				}

				if (IsBusy) {
					return false;
				}

				if (0 != ErrorStatus) {
					return false;
				}

				if (0 != NotReadyStatus) {
					return false;
				}

				// The mask 0x00004103 covers READY (0x1), CTONOTREADY (0x2), ACTIVATE (0x100) and
				// WAITCTO (0x4000). Only READY and ACTIVATE may be set among them. For example,
				// STATUS1 0x101 masks to 0x101 and passes, while 0x103 fails.
				if (((STATUS1_READY | STATUS1_ACTIVATE) == (_lmon.STATUS1 & 0x00004103)) && (0 == (_lmon.STATUS4 & 0x00000070))) {
					return true;
				}

				return false;
			}
		}

		/// <summary>Return <c>true</c> if error time.</summary>
		public bool IsError {
			get {
				if (false == Connected) {
					return false;
				}
				if (0 != (_lmon.STATUS1 & STATUS1_ERROR)) {
					return true;
				}
				return false;
			}
		}

		/// <summary>Get/set the key lock status.</summary>
		public bool KeyLock {
			get {
				return _keyLock;
			}
			set {
				// No Connected check is made here. The command is sent, and _keyLock, along with
				// the PDA mirror, is updated whatever Exec returns.
				lock (_cbmDevice) {
					if (value) {
						_cbmCommand.Exec("KEYLOK 4");
					}
					else {
						_cbmCommand.Exec("KEYLOK -4");
					}
				}
				_keyLock = value;

                if (_pda != null)
                    _pda.SystemKeyLock = _keyLock;

            }
        }

		public bool WaitRack {
			get {
                if (false == Connected)
                {
                    return false;
                }
                // A negative _waitRackNo means no rack wait is active.
                if (0 > _waitRackNo)
                {
                    return false;
                }
                int rackId = RACKID_NONE;
                // Rack numbers other than 1, 2 or 3 leave rackId at RACKID_NONE, so the getter
                // then reports a wait.
                switch (_waitRackNo)
                {
                    case 1:
                        rackId = _lmon.GetUI1(IDX_LRACKID);
                        break;
                    case 2:
                        rackId = _lmon.GetUI1(IDX_MRACKID);
                        break;
                    case 3:
                        rackId = _lmon.GetUI1(IDX_RRACKID);
                        break;
                }
                if (RACKID_NONE == rackId)
                {
                    return true;
                }
                // With no expected code set, any present rack ends the wait. Otherwise the rack id
                // must equal _waitRackCode.
                if (0 > _waitRackCode)
                {
                    return false;
                }
                if (rackId == _waitRackCode)
                {
                    return false;
                }
                // This getter has a side effect. Every read that sees a wrong rack raises
                // ERRORCODE_RACKMISMATCH again, and the getter keeps returning true.
                NotifyCbmError(CbmError.ERRORCODE_RACKMISMATCH, null);
                return true;
			}
		}

		/// <summary>Whether the overlap injection is enabled.</summary> 
		public bool InjectionOverlapped {
			get {
				// True only when overlap is enabled and the overlap table has been downloaded;
				// either flag alone is not enough.
				if (_enableOverlapInjection && _overlapTableDownloaded)
				{
					return true;
				}
				return false;
			}
		}

		public LCNF Cnf {
			get {
				return _lcnf;
			}
		}

		/// <summary>
		/// Maps a CNFNO code to the device configuration of the matching component in
		/// _componentConfig. Pump, oven, detector and sub-controller entries use indexes 0 to 3 or
		/// 0 to 1. Unknown codes return null.
		/// </summary>
		public LcnfSt StInf(int cnfNo) {
			switch (cnfNo) {
				case CNFNO.SCL:
					return _componentConfig.Syscon.DevCnf;
				case CNFNO.PUMPA:
					return _componentConfig.Pump(0).DevCnf;
				case CNFNO.PUMPB:
					return _componentConfig.Pump(1).DevCnf;
				case CNFNO.PUMPC:
					return _componentConfig.Pump(2).DevCnf;
				case CNFNO.PUMPD:
					return _componentConfig.Pump(3).DevCnf;
				case CNFNO.SIL:
					return _componentConfig.Sampler.DevCnf;
				case CNFNO.CTOA:
					return _componentConfig.Oven(0).DevCnf;
				case CNFNO.CTOB:
					return _componentConfig.Oven(1).DevCnf;
				case CNFNO.CTOC:
					return _componentConfig.Oven(2).DevCnf;
				case CNFNO.CTOD:
					return _componentConfig.Oven(3).DevCnf;
				case CNFNO.DETA:
					return _componentConfig.Detector(0).DevCnf;
				case CNFNO.DETB:
					return _componentConfig.Detector(1).DevCnf;
				case CNFNO.SUBCA:
					return _componentConfig.Subcon(0).DevCnf;
				case CNFNO.SUBCB:
					return _componentConfig.Subcon(1).DevCnf;
			}
			return null;
		}

		/// <summary>
		/// Same mapping as StInf but returns the component's use flag. Unknown codes return false.
		/// </summary>
		public bool StUseFlag(int cnfNo) {
			switch (cnfNo) {
				case CNFNO.SCL:
					return _componentConfig.Syscon.UseFlag;
				case CNFNO.PUMPA:
					return _componentConfig.Pump(0).UseFlag;
				case CNFNO.PUMPB:
					return _componentConfig.Pump(1).UseFlag;
				case CNFNO.PUMPC:
					return _componentConfig.Pump(2).UseFlag;
				case CNFNO.PUMPD:
					return _componentConfig.Pump(3).UseFlag;
				case CNFNO.SIL:
					return _componentConfig.Sampler.UseFlag;
				case CNFNO.CTOA:
					return _componentConfig.Oven(0).UseFlag;
				case CNFNO.CTOB:
					return _componentConfig.Oven(1).UseFlag;
				case CNFNO.CTOC:
					return _componentConfig.Oven(2).UseFlag;
				case CNFNO.CTOD:
					return _componentConfig.Oven(3).UseFlag;
				case CNFNO.DETA:
					return _componentConfig.Detector(0).UseFlag;
				case CNFNO.DETB:
					return _componentConfig.Detector(1).UseFlag;
				case CNFNO.SUBCA:
					return _componentConfig.Subcon(0).UseFlag;
				case CNFNO.SUBCB:
				return _componentConfig.Subcon(1).UseFlag;
			}
			return false;
		}

		public ICbmAuxConfig AuxConfig {
			get {
				return _auxCnf;
			}
		}
		public string PdaServerName 
        {
			get 
            {
				// Without a PDA connection, this returns an empty string instead of a server name.
				if (null != _pda) {
					return _pda.ServerInfo.ServerName;
				}
                return string.Empty;
			}
		}

        //====== access property for internal ===========================
		public LENV Env {
			get {
				return _lenv;
			}
		}

		public LMON Mon {
			get {
				return _lmon;
			}
		}

		public LPAR Par {
			get {
				return _lpar;
			}
		}

		public LTBL SilPar {
			get {
				return _silPar;
			}
		}

		public LCHK ChkPar {
			get {
				return _lchk;
			}
		}
		public LRCK Rck {
			get {
				return _lrck;
			}
		}
		public LELU Elu {
			get {
				return _lelu;
			}
		}
		public ICbmSystemCheck SystemCheck {
			get {
				return _systemCheck;
			}
		}
		public ICbmAutoPurge AutoPurge {
			get {
				return _autoPurge;
			}
		}

		/// <summary>Read and set sleep state.
		/// If the value is <c>true</c>, set sleep.</summary>
		public bool Sleep {
			get {
				if (false == Connected) {
					return false;
				}
				UInt32 status = _lmon.STATUS1;
				// Sleep is reported only when the STATUS1_SLEEP bit is set in the cached STATUS1
				// word.
				if (STATUS1_SLEEP == (status & STATUS1_SLEEP)) {
					return true;
				}
				return false;
			}
			set {
				if (false == Connected) {
					return;
				}
				lock (_cbmDevice) {
					if (value) {
						_cbmCommand.Exec("SLEEP 0");
					}
					else {
						_cbmCommand.Exec("SLEEP 1");
					}
				}
			}
		}

		/// <summary>Read and set activation state.
		/// If the value is <c>true</c>, set activation.</summary>
		public bool ActOn {
			get {
				if (false == Connected) {
					return false;
				}
				// Activation requires no sleep and the ACTIVATE bit. It also requires pumps on if
				// any pump is used, and ovens on if any oven is used. For example, with no pump
				// and no oven in use, the ACTIVATE bit alone gives true.
				if (Sleep) {
					return false;
				}
				UInt32 status = _lmon.STATUS1;
				if (0 == (status & STATUS1_ACTIVATE)) {
					return false;
				}
				if (_componentConfig.IsPumpUsed && !PumpOn) {
					return false;
				}
				if (IsOvenUsed && !OvenOn) {
					return false;
				}
				return true;
			}
			set {
				if (false == Connected) {
					return;
				}
				// While key-locked, the request is dropped silently, with no error raised.
				if (KeyLock) {	// key lock state
					return;
				}
				SetActOn(value);
			}
		}

		public bool PumpOn {
			get {
				if (false == Connected) {
					return false;
				}
				UInt32 status = _lmon.STATUS2;
				if (0 == (status & STATUS2_PUMPON)) {
					return false;
				}
				return true;
			}
			set {
				if (false == Connected) {
					return;
				}
				if (KeyLock) {	// key lock state
					return;
				}
				SetPumpOn(value);
			}
		}

		public bool OvenOn {
			get {
				if (false == Connected) {
					return false;
				}
				UInt32 status1 = _lmon.STATUS1;
				UInt32 status2 = _lmon.STATUS2;
				UInt32 mask = 0;
				// The mask collects the OVENONMASKS bit of each of the four ovens that is online
				// and has a nonzero OVENTCODES parameter in _lpar.
				for (int n = 0; n < 4; n++) {
					if (_componentConfig.Oven(n).IsOnline && (0 != _lpar.GetValue(OVENTCODES[n]))) {
						mask |= OVENONMASKS[n];
					}
				}
				// With no oven selected, the getter reports off rather than vacuously on.
				if (0 == mask) {
					return false;
				}
				if (0 == (status2 & STATUS2_OVENON)) {
					return false;
				}
				// Every selected oven bit must be set in STATUS1. For example, with two ovens
				// selected and only one bit set, the result is false.
				return (mask == (status1 & mask));
			}
			set {
				if (false == Connected) {
					return;
				}
				if (KeyLock) {	// key lock state
					return;
				}
				SetOvenOn(value);
			}
		}

		/// <summary>Shut down the device.</summary>
		/// <returns><c>true</c>, etc.</returns>
		public bool Shutdown()
		{
			if (false == Connected)
			{
				return false;
			}
			// Only signals the shutdown event and returns at once. The true result reflects the
			// connection, not whether the shutdown succeeded.
			_shutdownEvent.Set();
			return true;
		}

		/// <summary>Clear error.</summary>
		/// <returns><c>true</c>, etc.</returns>
		public bool ClearError()
		{
			int result = 0;
			// When not connected, no command is sent and result stays 0, so the method still
			// returns true after clearing the local state.
			if (Connected)
			{
				lock (_cbmDevice)
				{
					result = _cbmCommand.Exec("ERRCD");
				}
			}
			// The cached error record is dropped and _lmon.WaitCount is set to 2, whether or not
			// the device accepted ERRCD.
			_lerr = null;
			_lmon.WaitCount = 2;

			return (0 == result);
		}

		/// <summary>Rinse needle.</summary>
		/// <returns><c>true</c>, etc.</returns>
		public bool Rinse()
		{
			if (false == Connected)
			{
				return false;
			}
			if (KeyLock)
			{	// key lock state
				return false;
			}

			int result = 0;
			// Exec's return code is treated as success only when it is 0.
			lock (_cbmDevice)
			{
				result = _cbmCommand.Exec("RINSE");
			}
			return (0 == result);
		}
	}
}
