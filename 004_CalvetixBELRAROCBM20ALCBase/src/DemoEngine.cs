/*
 * Stands in for a chromatography controller connection entirely in memory: it implements
 * ICbmConnection by keeping every setting in fields and reading it back, while commands that would
 * drive hardware just return fixed results. ConnectModule hands out slots in a component
 * configuration and moves the pump mode as multi-pump units register. SetParameters converts
 * pressures to bar and packs the parameters into the _lpar buffer. Per-channel buffering settings
 * feed DMBuf objects whose shared BufferingStarted handler passes a start time to every channel
 * and the status log. The nested auto purge and system check objects forward to the engine's
 * internal methods, which return fixed or empty results.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    /// <summary>
    /// DLL エンジン。
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class DemoEngine : ICbmConnection
    {
        #region ==== Constants ====

        /// <summary>
        /// Starting value of _stopTime; GetStopTime raises the effective stop time to the
        /// acquisition end time when that is later.
        /// </summary>
        private const int MINSTOPTIME = 1;                          // 最小 StopTime(分)
        /// <summary>
        /// Lower bound used by GetAcqEndTime and the default end time for every channel, so the
        /// acquisition end is at least 3 even when no channel is buffering.
        /// </summary>
        private const int MINACQUISITIONTIME = 3;                   // 最小 Acquisition EndTime(分)
        /// <summary>
        /// SetFlowProgram stores port p under key 100 + p in the same _programs dictionary that
        /// SetProgram uses, e.g. port 2 goes to key 102; the two ranges stay apart only while
        /// SetProgram numbers stay below 100.
        /// </summary>
        private const int FLOWPROGRAM_START_INDEX = 100;            // SetFlowProgram のプログラムは この番号 + ポートで保持
        /// <summary>
        /// The constructor seeds parameter codes 0 through 392 with the value 0.
        /// </summary>
        private const int NUMPARAMETERS = 393;                      // パラメータコードの数

        #endregion

        #region ==== Var ====

        // 接続に関する変数
        private bool _connected = false;
        /// <summary>
        /// Set to 0 by the constructor and only read back by ErrorStatus.
        /// </summary>
        private int _errorStatus = 0;
        /// <summary>
        /// Set to 0 by the constructor and only read back by NotReadyStatus.
        /// </summary>
        private int _notReadyStatus = 0;
        /// <summary>
        /// The constructor sets every one of the 12 entries to -1.
        /// </summary>
        private int[] _localTable = new int[12];

        // CBM の装置状態に関する変数
        private bool _keyLock = false;

        /// <summary>
        /// Holds the use flag and unit ID for each slot; ConnectModule checks a slot's flag before
        /// taking it, so a second registration of the same slot returns -1.
        /// </summary>
        private ComponentConfig _componentConfig = new ComponentConfig();
        /// <summary>
        /// Two analog inputs indexed by port in the AD case of ConnectModule; any port outside 0 or
        /// 1 throws IndexOutOfRangeException.
        /// </summary>
        private bool[] _installed_Analog = new bool[2];
        /// <summary>
        /// Starts as ISO and is moved to LPGE, BGE, BGEx2 or TGE by ConnectModule; SetParameters
        /// passes it as an int to LPAR.CreateFile.
        /// </summary>
        private PumpMode _pumpMode = PumpMode.ISO;
        /// <summary>
        /// Also the source unit for pressure conversion in SetParameters; changing it later does
        /// not convert parameters already stored.
        /// </summary>
        private EnumPressureUnitType _pressureUnit = EnumPressureUnitType.Unit_MPa;
        private bool _syncInj = false;
        private bool _useSIL = false;
        private bool _useFRC = false;
        private bool _enableOverlapInjection = false;
        private bool _autoZero1 = false;
        private bool _autoZero2 = false;
        /// <summary>
        /// One flag per port, written by SetCtoSel; the constructor sets all four to true, and a
        /// port above 3 throws.
        /// </summary>
        private bool[] _ctoSel = new bool[4];             // DEMO Only

        // DEMO Only
        private LENV _lenv = new LENV();
        private LCNF _lcnf = new LCNF();
        private CbmAuxConfig _auxCnf = new CbmAuxConfig();
        private LMON _lmon = new LMON();
        private LPAR _lpar = new LPAR();
        private LCHK _lchk = new LCHK();
        /// <summary>
        /// Stays null because nothing after the constructor assigns it, so Rck returns null.
        /// </summary>
        private LRCK _lrck = null;
        /// <summary>
        /// Stays null because SetEluCnf does not store its argument, so Elu returns null.
        /// </summary>
        private LELU _lelu = null;
        /// <summary>
        /// Eleven channels, indexed 0 to 10. Channel 6 is handled differently: it gets a 1000
        /// sample rate, is skipped by GetAcqEndTime, and its use flag mirrors the status-log
        /// buffer.
        /// </summary>
        private DMBuf[] _dataBuffer = new DMBuf[11];
        /// <summary>
        /// Per-channel buffering flag; GetAcqEndTime counts only the channels whose flag is true.
        /// </summary>
        private bool[] _bufUse = new bool[11];
        private int[] _smpRate = new int[11];
        /// <summary>
        /// Per-channel acquisition end time, compared in GetAcqEndTime to find the latest one.
        /// </summary>
        private int[] _acqEndTime = new int[11];
        /// <summary>
        /// Separate status-log buffer; when buffering starts it receives the value of GetStopTime
        /// as its end time.
        /// </summary>
        private DMBufSt _stLogBuffer;
        private int _stopTime = MINSTOPTIME;

        // AutoPurge/SystemCheck 一時対応
        private CbmAutoPurge _autoPurge;
        private CbmSystemCheck _systemCheck;

        // CBM と dll との契約
        private LENV _envPar = null;
        /// <summary>
        /// SetSilPar and SetOvlPar both write into this single table.
        /// </summary>
        private LTBL _silPar = new LTBL();
        private LTBL _ovlPar = null;
        private SilTbl _silTbl = null;
        private SilTbl _ovlTbl = null;
        /// <summary>
        /// Keyed by CNFSEL number for SetProgram and by 100 + port for SetFlowProgram; writing an
        /// existing key replaces the earlier program.
        /// </summary>
        private Dictionary<int, LPRG> _programs = new Dictionary<int, LPRG>();
        /// <summary>
        /// Filled only through SetUnitInfo and read through StInf.
        /// </summary>
        private Dictionary<int, LcnfSt> _stInf = new Dictionary<int, LcnfSt>();   // CNFSEL 番号ごとのユニット情報

        // 制御フラグ
        private bool _sleep = false;
        private bool _activate = false;
        private bool _pumpOn = false;
        private bool _ovenOn = false;

        #endregion

        #region ==== Event ====

        /// <summary>
        /// The Fire helpers below raise most of these events; PressureUnitChanged is raised
        /// directly by the PressureUnit setter.
        /// </summary>
        public event CbmCommErrorEventHandler CbmCommErrorEvent;
        public event CbmErrorEventHandler CbmErrorEvent;
        public event CbmKeyOperationEventHandler CbmKeyOperationEvent;
        public event PressureUnitChangedEventHandler PressureUnitChanged;
        public event BufferDataReceivedEventHandler BufferDataReceived;
        public event MonitorDataReceivedEventHandler MonitorDataReceived;
        public event MethodDataReceivedEventHandler MethodDataReceived;

        #endregion

        #region ==== Event driver ====

        /// <summary>
        /// Each Fire helper invokes its event only when a handler is attached, because invoking a
        /// null delegate throws NullReferenceException.
        /// </summary>
        private void FireCbmCommErrorEvent(int code)
        {
            if (this.CbmCommErrorEvent != null)
            {
                this.CbmCommErrorEvent(code);
            }
        }

        private void FireCbmErrorEvent(int code, LERR error)
        {
            if (this.CbmErrorEvent != null)
            {
                this.CbmErrorEvent(code, error);
            }
        }

        private void FireCbmKeyOperationEvent(LCEvent keyOp)
        {
            if (this.CbmKeyOperationEvent != null)
            {
                this.CbmKeyOperationEvent(keyOp);
            }
        }

        private void FireBufferDataReceived(int chNo)
        {
            if (this.BufferDataReceived != null)
            {
                this.BufferDataReceived(chNo);
            }
        }

        private void FireMonitorDataReceived()
        {
            if (this.MonitorDataReceived != null)
            {
                this.MonitorDataReceived();
            }
        }

        private void FireMethodDataReceived()
        {
            if (this.MethodDataReceived != null)
            {
                this.MethodDataReceived();
            }
        }

        #endregion

        #region ==== ICbmConnection Members ====

        /// <summary>PressureUnit 取得/設定する。</summary>
        public EnumPressureUnitType PressureUnit
        {
            // Returns the stored unit, which starts as MPa.
            get { return _pressureUnit; }
            set
            {
                // The value is stored before the event is raised, so handlers that read
                // PressureUnit see the new unit; the event fires even when the value is unchanged.
                _pressureUnit = value;
                if (this.PressureUnitChanged != null)
                {
                    this.PressureUnitChanged(_pressureUnit);
                }
            }
        }

        /// <summary>SyncInj を取得/設定する。</summary>
        public bool SyncInj
        {
            get { return _syncInj; }
            set { _syncInj = value; }
        }
        /// <summary>UseSIL を取得/設定する。</summary>
        public bool UseSIL
        {
            get { return _useSIL; }
            set { _useSIL = value; }
        }
        /// <summary>UseFRC を取得/設定する。</summary>
        public bool UseFRC
        {
            get { return _useFRC; }
            set { _useFRC = value; }
        }
        /// <summary>EnableOverlapInjection を取得/設定する。</summary>
        public bool EnableOverlapInjection
        {
            get { return _enableOverlapInjection; }
            set { _enableOverlapInjection = value; }
        }
        /// <summary>StopTime を取得/設定する。</summary>
        public int StopTime
        {
            get { return _stopTime; }
            set { _stopTime = value; }
        }
        /// <summary>CBM に接続されているか取得する。</summary>
        public bool Connected
        {
            get { return _connected; }
        }
        /// <summary>エラーステータスを取得する。</summary>
        public int ErrorStatus
        {
            get { return _errorStatus; }
        }
        /// <summary>NotReadyステータスを取得する。</summary>
        public int NotReadyStatus
        {
            get { return _notReadyStatus; }
        }
        /// <summary>Busy かどうか</summary>
        public bool IsBusy
        {
            // Fixed at false, so the demo never reports a busy state.
            get { return false; }
        }
        /// <summary>分析のできる Ready 状態かどうか</summary>
        public bool IsReady
        {
            // Fixed at true, so the demo is always ready to run an analysis.
            get { return true; }
        }
        /// <summary>エラーステータスを取得する。</summary>
        public bool IsError
        {
            // Fixed at false regardless of _errorStatus.
            get { return false; }
        }

        /// <summary>KeyLock 状態を取得/設定する。</summary>
        public bool KeyLock
        {
            get { return _keyLock; }
            set { _keyLock = value; }
        }
        /// <summary>Rack待ちかどうか</summary>
        public bool WaitRack
        {
            get { return false; }
        }
        /// <summary>インジェクションオーバーラップしているかどうか</summary>
        public bool InjectionOverlapped
        {
            get { return false; }
        }

        /// <summary>DEMO では不要</summary>
        public LCNF Cnf
        {
            // Returns the LCNF object made in the constructor; nothing in this class fills it.
            get { return _lcnf; }
        }

        /// <summary>接続ユニットの情報を取得する。ユニット情報のない番号は null。</summary>
        public LcnfSt StInf(int cnfNo)
        {
            // TryGetValue leaves unitInfo null for a number that has no entry, which becomes the
            // return value.
            LcnfSt unitInfo;
            _stInf.TryGetValue(cnfNo, out unitInfo);
            return unitInfo;
        }

        /// <summary>
        /// ユニット情報を設定する。実機では CBM が接続ユニットから読み出す情報を、
        /// DEMO では ConnectModule で番号を得たモジュールが自分の構成から与える。
        /// </summary>
        public void SetUnitInfo(int cnfNo, LcnfSt unitInfo)
        {
            // The indexer adds a new entry or replaces the one already held for this number.
            _stInf[cnfNo] = unitInfo;
        }

        /// <summary>補助構成情報（注入法の内部パラメータ）を設定する。DEMO Only</summary>
        public void SetAuxConfig(double maximumInjectionVolume, double needleLoopVolume, double valveLoopVolume, int rackOrder)
        {
            // The four values are stored as given, with no range checks.
            _auxCnf.MaximumInjectionVolume = maximumInjectionVolume;
            _auxCnf.NeedleLoopVolume = needleLoopVolume;
            _auxCnf.ValveLoopVolume = valveLoopVolume;
            _auxCnf.RackOrder = rackOrder;
        }

        /// <summary>
        /// Returns false for every number.
        /// </summary>
        public bool StUseFlag(int cnfNo)
        {
            return false;
        }

        /// <summary>補助構成情報を取得する。</summary>
        public ICbmAuxConfig AuxConfig
        {
            // Reflects the values most recently passed to SetAuxConfig, all 0 before the first
            // call.
            get { return _auxCnf; }
        }
        /// <summary>PDA サーバ名を取得する。</summary>
        public string PdaServerName
        {
            get { return string.Empty; }
        }
        /// <summary>環境条件を取得する。</summary>
        public LENV Env
        {
            // Returns the engine's own LENV created in the constructor.
            get { return _lenv; }
        }
        /// <summary>モニタ条件を取得する。</summary>
        public LMON Mon
        {
            get { return _lmon; }
        }
        /// <summary>ランパラメータを取得する。</summary>
        public LPAR Par
        {
            get { return _lpar; }
        }
        /// <summary>SIL条件を取得する。</summary>
        public LTBL SilPar
        {
            // Returns the table that both SetSilPar and SetOvlPar write into.
            get { return _silPar; }
        }
        /// <summary>チェックパラメータを取得する。</summary>
        public LCHK ChkPar
        {
            get { return _lchk; }
        }
        /// <summary>ラック条件を取得する。</summary>
        public LRCK Rck
        {
            get { return _lrck; }
        }
        /// <summary>溶離液切替条件を取得する。</summary>
        public LELU Elu
        {
            get { return _lelu; }
        }

        /// <summary>SystemCheckを取得する。</summary>
        public ICbmSystemCheck SystemCheck
        {
            // Created in the constructor, so it is not null once construction finishes.
            get { return _systemCheck; }
        }
        /// <summary>AutoPurgeを取得する。</summary>
        public ICbmAutoPurge AutoPurge
        {
            // Created in the constructor, so it is not null once construction finishes.
            get { return _autoPurge; }
        }

        /// <summary>指定チャンネルのトレースデータバッファを取得する。</summary>
        public ITraceDataBuffer GetDataBuffer(int chNo)
        {
            // No bounds check; chNo must be 0 to 10 or IndexOutOfRangeException is thrown.
            return _dataBuffer[chNo];
        }
        /// <summary>指定チャンネルのトレースデータバッファを取得する。</summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public ITraceDataBuffer GetStLogBuffer(int index)
        {
            // Delegates to the status-log buffer, which chooses the buffer for this index.
            return _stLogBuffer.GetDataBuffer(index);
        }

        /// <summary>指定チャンネルのモニタリングデータバッファを取得する。</summary>
        public IMonitorTraceDataBuffer GetMonitorDataBuffer(int index)
        {
            // Not supported in the demo; every call throws.
            throw ExceptionHelper.CreateNotImplementedException(true);
        }

        /// <summary>共通パラメータ。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void SetParameters(List<LCPAR> parameters)
        {
            // As the controller does, the parameter file holds pressures in bar; codes not in
            // the list keep their values, so Par reads back everything set so far.
            List<LCPAR> pars = new List<LCPAR>();
            foreach (LCPAR par in parameters)
            {
                // Pressure entries are rebuilt as new LCPAR objects holding the value converted
                // from the current display unit to bar, so the caller's list items are left as
                // they were; all other entries are passed through unchanged.
                pars.Add(par.IsPressure ? new LCPAR() { Code = par.Code, Value = (float)UnitConverter.ConvertPressureUnitCbm(par.Value, _pressureUnit, EnumPressureUnitType.Unit_bar) } : par);
            }
            // The pump mode as it stands when this is called goes into the file, so parameters set
            // before multi-pump registration are built with ISO.
            byte[] data = LPAR.CreateFile((int)_pumpMode, pars);
            // Copies only as many bytes as both arrays hold: a longer file is cut short, and a
            // shorter one leaves the rest of the buffer as it was.
            Array.Copy(data, _lpar.Buffer, Math.Min(data.Length, _lpar.Buffer.Length));
            _lpar.Update(true);
        }

        /// <summary>サンプラ送液関連で、溶離液バキューム／ターミナルフラッシュで使用するポート設定。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void SetCtoSel(int port, bool waitReady = true)
        {
            // The waitReady argument is stored as this port's selection flag; port must be 0 to 3.
            _ctoSel[port] = waitReady;
        }

        /// <summary>送液ユニット／検出ユニットのプログラムパラメータ。
        ///   CnfNo.Pump ? CnfNo.Det ?
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void SetProgram(int cnfNo, LPRG program)
        {
            // 番号ごとに 1 つ保持し、後から設定したもので置き換える
            _programs[cnfNo] = program;
        }

        /// <summary>サンプラ送液プログラムパラメータ。LCNF.Flw[] の第 portNum 番目。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void SetFlowProgram(int portNum, LPRG program)
        {
            // Only the offset key is written; the call does not check whether a SetProgram entry
            // already uses it.
            _programs[FLOWPROGRAM_START_INDEX + portNum] = program;
        }

        /// <summary>環境条件の設定。</summary>
        public void SetEnvPar(LENV envPar)
        {
            _envPar = envPar;
        }

        /// <summary>SIL条件の設定。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void SetSilPar(List<SilPar> paramList)
        {
            // SilPar が設定された値を返す
            foreach (SilPar param in paramList)
            {
                // Entries are applied one at a time in list order.
                _silPar.SetSilPar(param);
            }
        }
        /// <summary>SIL条件の設定（セパレートデータなし）。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void SetSilTbl(SilTbl silTbl)
        {
            // Stored only; no other member here reads it.
            _silTbl = silTbl;
        }
        /// <summary>OvlInj条件の設定。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void SetOvlPar(List<SilPar> paramList)
        {
            // CBM と同じく、OvlInj 条件も同じ SIL 条件テーブルに入る
            SetSilPar(paramList);
        }
        /// <summary>OvlInj条件の設定（セパレートデータなし）。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void SetOvlTbl(SilTbl ovlTbl)
        {
            // Stored only; no other member here reads it.
            _ovlTbl = ovlTbl;
        }

        /// <summary>プレプログラムパラメータの設定。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void SetPreProg(LPRP[] program)
        {
        }

        /// <summary>ロボットラックの設定。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void SetWaitRack(int rackNo, int rackCode)
        {
        }

        /// <summary>オートゼロ動作を設定する。</summary>
        public void EnableAutoZero(int port, bool enable = true)
        {
            // Port 0 controls _autoZero1 and port 1 controls _autoZero2; any other port is ignored
            // without error.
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

        /// <summary>バッファリング条件。</summary>
        public void SetupBuffering(int chNo, bool bufUse, int smpRate, int endTime)
        {
            // The three arrays are written before the buffer is set up, because GetAcqEndTime
            // later reads _bufUse and _acqEndTime; a chNo outside 0 to 10 throws here before
            // anything changes.
            _bufUse[chNo] = bufUse;
            _smpRate[chNo] = smpRate;
            _acqEndTime[chNo] = endTime;
            // The buffer receives the same sample rate and end time that were recorded for the
            // channel.
            _dataBuffer[chNo].Setup(smpRate, endTime);
        }

        /// <summary>バッファリング条件（ST ログ）</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "1")]
        public void SetupStatusLog(int index, bool bufUse)
        {
            // The index is enabled or disabled first, so that BufUse on the next line reflects the
            // change.
            _stLogBuffer.EnableDataBuffer(index, bufUse);
            // Slot 6 of _bufUse stores the status log's overall flag; GetAcqEndTime skips slot 6,
            // so this flag never affects the acquisition end time.
            _bufUse[6] = _stLogBuffer.BufUse;
            // Rebuilds the status-log buffer after its enabled set changes.
            _stLogBuffer.Setup();
        }

        /// <summary>獲得するモニタリングデータの取得単位を指定する。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void SetupMonitorBuffering(int index, bool bfUse)
        {
        }

        /// <summary>CBM に装置を追加する。CNFSEL 番号を返す。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public int ConnectModule(EnumComponentID type, int port, string[] unitID)
        {
            // Stays -1 when the request is refused: slot already taken, unsupported port,
            // conflicting pump mode, or unknown type.
            int ret = -1;

            switch (type)
            {
                case EnumComponentID.SYSCON:
                    {
                        // Only one SYSCON is accepted, and it gets number 0.
                        if (!this._componentConfig.Syscon.UseFlag)
                        {
                            this._componentConfig.Syscon.UseFlag = true;
                            // unitID must hold at least one element. As in every case below, the
                            // use flag is set before unitID is read, so a too-short array throws
                            // and leaves the slot flagged.
                            this._componentConfig.Syscon.UnitID = unitID[0];
                            ret = 0;
                        }
                    }
                    break;

                case EnumComponentID.ISO:
                    {
                        // Once a BGEx2 (two binary pairs) setup has been registered, single pumps can no longer
                        // be added.
                        if (this._pumpMode != PumpMode.BGEx2 && !this._componentConfig.Pump(port).UseFlag)
                        {
                            this._componentConfig.Pump(port).UseFlag = true;
                            this._componentConfig.Pump(port).UnitID = unitID[0];
                            ret = CNFNO.PUMP(port);
                        }
                    }
                    break;

                case EnumComponentID.BGE:
                    {
                        // A binary pump on port 0 takes pump slots 0 and 1 and needs two IDs in
                        // unitID. The mode switches to BGE only when BGEx2 is not already set,
                        // so a later or earlier port-2 binary keeps BGEx2.
                        if (port == 0 &&
                            !this._componentConfig.Pump(0).UseFlag &&
                            !this._componentConfig.Pump(1).UseFlag)
                        {
                            this._componentConfig.Pump(0).UseFlag = true;
                            this._componentConfig.Pump(0).UnitID = unitID[0];
                            this._componentConfig.Pump(1).UseFlag = true;
                            this._componentConfig.Pump(1).UnitID = unitID[1];
                            // If a port-2 binary came first, the mode is already BGEx2 and stays
                            // that way.
                            if (_pumpMode != PumpMode.BGEx2)
                            {
                                _pumpMode = PumpMode.BGE;
                            }
                            ret = CNFNO.PUMP(port);
                        }
                        else if (port == 2)
                        {
                            // Slots 2 and 3 must be free, and either a port-0 binary is in place
                            // or slots 0 and 1 are empty. After ISO on port 0 the mode is still
                            // ISO and slot 0 is used, so a port-2 binary is refused; after BGE on
                            // port 0 it is accepted.
                            if (!this._componentConfig.Pump(2).UseFlag &&
                                !this._componentConfig.Pump(3).UseFlag &&
                                (_pumpMode == PumpMode.BGE ||
                                (!this._componentConfig.Pump(0).UseFlag &&
                                 !this._componentConfig.Pump(1).UseFlag)))
                            {
                                this._componentConfig.Pump(2).UseFlag = true;
                                this._componentConfig.Pump(2).UnitID = unitID[0];
                                this._componentConfig.Pump(3).UseFlag = true;
                                this._componentConfig.Pump(3).UnitID = unitID[1];
                                // Set even when slots 0 and 1 are still empty, which is why a
                                // later port-0 binary keeps BGEx2.
                                _pumpMode = PumpMode.BGEx2;
                                ret = CNFNO.PUMP(port);
                            }
                        }
                    }
                    break;

                case EnumComponentID.TGE:
                    {
                        // A ternary pump is accepted only on port 0 and needs slots 0, 1 and 2
                        // free and three IDs in unitID; it sets TGE whatever the previous mode
                        // was.
                        if (port == 0)
                        {
                            if (!this._componentConfig.Pump(0).UseFlag &&
                                !this._componentConfig.Pump(1).UseFlag &&
                                !this._componentConfig.Pump(2).UseFlag)
                            {
                                this._componentConfig.Pump(0).UseFlag = true;
                                this._componentConfig.Pump(0).UnitID = unitID[0];
                                this._componentConfig.Pump(1).UseFlag = true;
                                this._componentConfig.Pump(1).UnitID = unitID[1];
                                this._componentConfig.Pump(2).UseFlag = true;
                                this._componentConfig.Pump(2).UnitID = unitID[2];
                                _pumpMode = PumpMode.TGE;
                                ret = CNFNO.PUMP(port);
                            }
                        }
                    }
                    break;

                case EnumComponentID.LPGE:
                    {
                        // A low-pressure gradient pump is accepted only while the mode is still
                        // ISO and only on port 0, so it is refused once any multi-pump mode is
                        // set, but a single pump on another port does not block it.
                        if (_pumpMode == PumpMode.ISO && port == 0)
                        {
                            if (!this._componentConfig.Pump(0).UseFlag)
                            {
                                this._componentConfig.Pump(0).UseFlag = true;
                                this._componentConfig.Pump(0).UnitID = unitID[0];
                                _pumpMode = PumpMode.LPGE;
                                ret = CNFNO.PUMP(port);
                            }
                        }
                    }
                    break;

                case EnumComponentID.SAMPLER:
                    {
                        if (!_componentConfig.Sampler.UseFlag)
                        {
                            _componentConfig.Sampler.UseFlag = true;
                            _componentConfig.Sampler.UnitID = unitID[0];
                            // The sampler number is the fixed value 9 rather than one computed by
                            // CNFNO.
                            ret = 9;
                        }
                    }
                    break;

                // UV and RF share the detector slots, so one port can hold only one of the two.
                case EnumComponentID.UV:
                case EnumComponentID.RF:
                    {
                        if (!this._componentConfig.Detector(port).UseFlag)
                        {
                            this._componentConfig.Detector(port).UseFlag = true;
                            this._componentConfig.Detector(port).UnitID = unitID[0];
                            ret = CNFNO.DET(port);
                        }
                    }
                    break;

                case EnumComponentID.OVEN:
                    {
                        if (!this._componentConfig.Oven(port).UseFlag)
                        {
                            this._componentConfig.Oven(port).UseFlag = true;
                            this._componentConfig.Oven(port).UnitID = unitID[0];
                            ret = CNFNO.CTO(port);
                        }
                    }
                    break;

                case EnumComponentID.AD:
                    {
                        // Only the flag is recorded; unitID is not read in this case, so it may be
                        // empty.
                        if (!this._installed_Analog[port])
                        {
                            this._installed_Analog[port] = true;
                            ret = CNFNO.AD(port);
                        }
                    }
                    break;

                case EnumComponentID.SUBCON:
                    {
                        if (!this._componentConfig.Subcon(0).UseFlag)
                        {
                            this._componentConfig.Subcon(0).UseFlag = true;
                            this._componentConfig.Subcon(0).UnitID = unitID[0];
                            // The first sub-controller takes Subcon(0) and the fixed number 12.
                            ret = 12;
                        }
                    }
                    break;

                case EnumComponentID.SUBCONB:
                    {
                        if (!this._componentConfig.Subcon(1).UseFlag)
                        {
                            this._componentConfig.Subcon(1).UseFlag = true;
                            this._componentConfig.Subcon(1).UnitID = unitID[0];
                            // The second sub-controller takes Subcon(1) and the fixed number 13.
                            ret = 13;
                        }
                    }
                    break;

                default:
                    break;
            }

            return ret;
        }

        /// <summary>外部ダイオードアレイ検出器を接続する。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void SetPda(IPdaConnection pda)
        {
        }

        /// <summary> Sleep 制御窓際。
        ///    true : Sleep 制御する。（CBM側が要求する状態ではない）
        ///    フラグ設定のみ。
        /// </summary>
        public bool Sleep
        {
            // Only stores the flag; nothing in the engine reads it.
            get { return _sleep; }
            set { _sleep = value; }
        }
        /// <summary> Activate 制御窓際。
        ///    true : 実際に送液する。（CBM側からの制御窓際）
        ///    フラグ設定のみ。
        /// </summary>
        public bool ActOn
        {
            // Only stores the flag; nothing in the engine reads it.
            get { return _activate; }
            set { _activate = value; }
        }
        /// <summary> ポンプのスイッチを制御窓際。
        ///    true : ポンプスイッチを ON にする。（CBM側からの制御窓際）
        ///    フラグ設定のみ。
        /// </summary>
        public bool PumpOn
        {
            // Only stores the flag; nothing in the engine reads it.
            get { return _pumpOn; }
            set { _pumpOn = value; }
        }
        /// <summary> カラムオーブンのスイッチを制御窓際。
        ///    true : カラムオーブンのスイッチを ON にする。（CBM側からの制御窓際）
        ///    フラグ設定のみ。
        /// </summary>
        public bool OvenOn
        {
            // Only stores the flag; nothing in the engine reads it.
            get { return _ovenOn; }
            set { _ovenOn = value; }
        }

        /// <summary>シャットダウンの実行</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool Shutdown()
        {
            // The demo command methods from here to SetEluCnf do no work and report success with
            // true.
            return true;
        }

        /// <summary>エラーをクリアする。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool ClearError()
        {
            return true;
        }

        /// <summary>リンスの実行</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool Rinse()
        {
            return true;
        }

        /// <summary>パージ実行</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool Purge()
        {
            return true;
        }

        /// <summary>検出ユニットのゼロを行います。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool DetZero(int port)
        {
            return true;
        }

        /// <summary>AD値のゼロを行います。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool ADZero(int port)
        {
            return true;
        }

        /// <summary>AD値のゼロ解除を行います。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool ADFree(int port)
        {
            return true;
        }

        /// <summary>LC を停止する。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool LCStop()
        {
            return true;
        }

        /// <summary>装置へ接続する。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool ConnectInstrument()
        {
            // Connection is just this flag; no I/O takes place.
            _connected = true;
            return true;
        }

        /// <summary>装置との接続を解除する。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool DisconnectInstrument()
        {
            // Clears the flag only; buffers, programs and registered modules stay as they were.
            _connected = false;
            return true;
        }

        /// <summary>ロボットラック情報を設定する。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool SetRckInf(List<RckDef> rackdefList)
        {
            // The rack list is not stored, so Rck stays null.
            return true;
        }

        /// <summary>溶離液切替条件を設定する。</summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool SetEluCnf(LELU eluCnf)
        {
            return true;
        }
        #endregion

        #region ==== Implementation of ICbmConnection ====

        /// <summary>コンストラクタ</summary>
        public DemoEngine()
        {
            // 初期化値
            for (int i = 0; i < 12; i++)
            {
                // Every one of the 12 entries starts at -1.
                this._localTable[i] = -1;
            }

            // 状態系
            this._connected = false;
            this._errorStatus = 0;
            this._notReadyStatus = 0;
            this._keyLock = false;
            this._pumpMode = PumpMode.ISO;
            this._pressureUnit = EnumPressureUnitType.Unit_MPa;
            this._syncInj = false;
            this._useSIL = false;
            this._useFRC = false;
            this._autoZero1 = false;
            this._autoZero2 = false;
            for (int i = 0; i < 4; i++)
            {
                // All four port selection flags start true, matching the default waitReady of
                // SetCtoSel.
                this._ctoSel[i] = true;
            }
            this._lenv = new LENV();
            this._lcnf = new LCNF();
            this._auxCnf = new DemoEngine.CbmAuxConfig();
            this._lmon = new LMON();
            // _lpar has to exist before SetParameters copies into its buffer, and _pumpMode and
            // _pressureUnit are already set above because SetParameters reads them.
            this._lpar = new LPAR();
            // Every parameter code starts at 0 (off) rather than unset, so a module that reads its
            // parameters before any are set reads 0.
            List<LCPAR> startValues = new List<LCPAR>();
            // Builds one entry per code, 0 through 392, all with the value 0.
            for (short code = 0; code < NUMPARAMETERS; code++)
            {
                startValues.Add(new LCPAR() { Code = code, Value = 0F });
            }
            SetParameters(startValues);
            this._lchk = new LCHK();
            this._lrck = null;
            this._lelu = null;
            // BufferingData
            this._dataBuffer = new DMBuf[11];
            this._bufUse = new bool[11];
            this._smpRate = new int[11];
            this._acqEndTime = new int[11];
            for (int i = 0; i < 11; i++)
            {
                // Each buffer is created before its handler is attached; all eleven share
                // BufferingStartedEH, so a start on any channel reaches them all.
                this._dataBuffer[i] = new DMBuf();
                this._dataBuffer[i].BufferingStarted += new DMBuf.BufferingStartedEventHandler(this.BufferingStartedEH);
                this._bufUse[i] = false;
                // Channel 6 starts with a sample rate of 1000 and every other channel with 100;
                // all start with an end time of 3.
                this._smpRate[i] = (i == 6) ? 1000 : 100;
                this._acqEndTime[i] = MINACQUISITIONTIME;
            }
            this._stLogBuffer = new DMBufSt();
            // The status log uses the same handler type and method as the channel buffers, so it
            // also starts the shared fan-out.
            this._stLogBuffer.BufferingStarted += new DMBuf.BufferingStartedEventHandler(this.BufferingStartedEH);
            this._stopTime = MINSTOPTIME;

            // Created last, once every field they may read through _parent is ready.
            this._autoPurge = new DemoEngine.CbmAutoPurge(this);
            this._systemCheck = new DemoEngine.CbmSystemCheck(this);

            this._activate = false;
            this._pumpOn = false;
            this._ovenOn = false;
        }

        /// <summary>CBM-20A にオートパージの実行を要求する。</summary>
        /// <param name="isStandAlone">OLC からオートパージを起動した場合 true</param>
        /// <returns>送信成功なら true 失敗なら false</returns>
        internal bool DoAutoPurge(bool isStandAlone)
        {
            // Always reports that the request was not sent.
            return false;
        }

        /// <summary>CBM-20A にオートパージの中止を要求する。</summary>
        /// <param name="line">中止するLine番号</param>
        internal void CancelAutoPurge(int line)
        {
        }

        /// <summary>キャッシュされているオートパージ実行の進捗状態を返す。</summary>
        internal AutoPurgeStatusData GetAutoPurgeStatus()
        {
            // Returns whatever status object the nested auto purge currently holds; its Status
            // setter can replace it.
            return _autoPurge.Status;
        }

        private int GetStopTime()
        {
            // The result is the later of _stopTime and the acquisition end. For example, with
            // _stopTime 1 and channels 0 and 3 buffering to 5 and 8, the result is 8; with no
            // channel buffering it is 3.
            int stopTime = _stopTime;
            int endTime = GetAcqEndTime();
            if (endTime > stopTime)
            {
                stopTime = endTime;
            }
            return stopTime;
        }

        private int GetAcqEndTime()
        {
            int endTime = MINACQUISITIONTIME;
            for (int i = 0; i < 11; i++)
            {
                // Skips channel 6, which is the status-log slot, and any channel that is not
                // buffering.
                if (i != 6 && _bufUse[i] && _acqEndTime[i] > endTime)
                {
                    endTime = _acqEndTime[i];
                }
            }
            return endTime;
        }

        /// <summary>
        /// Passes one start time to all eleven channel buffers, including channels with buffering
        /// off.
        /// </summary>
        private void BufferingStartedEH(int startTime)
        {
            for (int i = 0; i < 11; i++)
            {
                _dataBuffer[i].NotifyStarted(startTime);
            }
            // The end time is set before NotifyStarted so that the status log starts with its
            // final length.
            _stLogBuffer.SetEndTime(GetStopTime());
            _stLogBuffer.NotifyStarted(startTime);
        }

        /// <summary>
        /// CBM-20A にまとめてシステムチェックの実行を指示する。
        /// </summary>
        /// <param name="mode">Standard : 標準実行, UserDefined: ユーザ定義実行</param>
        /// <param name="reportType">Standard: 標準, Jp1: Jp1出力</param>
        /// <returns> 送信成功なら true 失敗なら false</returns>
        /// <remarks>Mode が UserDefined の場合は別途、ユーザ定義情報を設定してからシステムチェックを実施する必要がある。</remarks>
        internal bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType)
        {
            // Always reports that the request was not sent, for both modes and report types.
            return false;
        }

        /// <summary>
        /// CBM-20A にシステムチェックのキャンセルを行い、内部状態をクリアする。
        /// </summary>
        internal void CancelSystemCheck()
        {
        }

        /// <summary>キャッシュされているシステムチェックの最終結果を返す。</summary>
        internal SystemCheckReportData GetSystemCheckResult()
        {
            // Each call returns a new default object, so nothing is cached between calls.
            SystemCheckReportData ret = new SystemCheckReportData();
            return ret;
        }

        /// <summary>
        /// Demo ではない独自仕様。
        /// </summary>
        internal SystemCheckTimeTable GetSystemCheckTimeTable()
        {
            // Each call returns a new default object.
            SystemCheckTimeTable ret = new SystemCheckTimeTable();
            return ret;
        }

        /// <summary>
        /// Demo ではない独自仕様。
        /// </summary>
        internal SystemCheckProgress GetSystemCheckProgress()
        {
            // Each call returns a new default object.
            SystemCheckProgress ret = new SystemCheckProgress();
            return ret;
        }
        #endregion

        #region ==== Class CbmAutoPurge ====

        /// <summary> CBM-20A のオートパージ操作窓口 </summary>
        private class CbmAutoPurge : ICbmAutoPurge
        {
            /// <summary>
            /// Back reference used by the two request methods to forward calls to the engine.
            /// </summary>
            private DemoEngine _parent;
            private EnumAutoPurgeRunState _state = EnumAutoPurgeRunState.Stop;
            private AutoPurgeStatusData _status = new AutoPurgeStatusData();
            private AutoPurgeMethodData _method = new AutoPurgeMethodData();
            /// <summary>
            /// Seconds, per the property summary; stored only and not computed here.
            /// </summary>
            private int _currentStartTime;
            private int _currentElapsedTime;
            private bool _executeBeforeRun = false;
            private bool _isStandAlone;

            /// <summary> 現分析のパージ開始時刻（単位：sec）</summary>
            public int CurrentStartTime
            {
                get { return _currentStartTime; }
                set { _currentStartTime = value; }
            }

            /// <summary> 現分析のパージ経過時間（単位：sec）</summary>
            public int CurrentElapsedTime
            {
                get { return _currentElapsedTime; }
                set { _currentElapsedTime = value; }
            }

            /// <summary>
            /// Seven purge lines and four samplers are reset to None. LineStatus and
            /// SamplerStatus must hold at least that many entries.
            /// </summary>
            public void InitializeStatus()
            {
                // Progress and both times go back to zero so that the status shows no purge under
                // way.
                _status.Progress = 0;
                _status.RemainTime = 0.0d;
                _status.TotalTime = 0.0d;
                for (int i = 0; i < 7; i++)
                {
                    _status.LineStatus[i] = EnumAutoPurgeStatus.None;
                }
                for (int i = 0; i < 4 /* MAXAS */; i++)
                {
                    _status.SamplerStatus[i] = EnumAutoPurgeStatus.None;
                }
            }

            /// <summary> オートパージ実行インターフェース</summary>
            public CbmAutoPurge(DemoEngine parent)
            {
                // Field initializers are replaced with new objects here; _isStandAlone keeps its
                // default value, false.
                _parent = parent;
                _executeBeforeRun = false;
                _state = EnumAutoPurgeRunState.Stop;
                _status = new AutoPurgeStatusData();
                _method = new AutoPurgeMethodData();
            }

            #region === Implementation of ICbmAutoPurge ===

            /// <summary> オートパージ実行のリクエストに入る。 </summary>
            public bool DoAutoPurge(bool isStandAlone)
            {
                // Forwards to the engine, whose DoAutoPurge returns false.
                return _parent.DoAutoPurge(isStandAlone);
            }
            /// <summary> オートパージ実行の中止申請を行う。 </summary>
            public void CancelAutoPurge(int line)
            {
                // Forwards to the engine, whose CancelAutoPurge does nothing.
                _parent.CancelAutoPurge(line);
            }

            /// <summary> オートパージの実行状態 </summary>
            public EnumAutoPurgeRunState State
            {
                // Starts as Stop and changes only through this setter.
                get { return _state; }
                set { _state = value; }
            }

            /// <summary> オートパージ実行の進捗状態 </summary>
            public AutoPurgeStatusData Status
            {
                get { return _status; }
                // Replacing this object also changes what the engine's GetAutoPurgeStatus returns.
                set { _status = value; }
            }

            /// <summary> オートパージ実行の指示内容 </summary>
            public AutoPurgeMethodData Method
            {
                get { return _method; }
                set { _method = value; }
            }

            /// <summary> オートパージを準備中</summary>
            public bool IsStandAlone
            {
                get { return _isStandAlone; }
                set { _isStandAlone = value; }
            }

            /// <summary> オートパージ実行中</summary>
            public bool ExecuteBeforeRun
            {
                get { return _executeBeforeRun; }
                set { _executeBeforeRun = value; }
            }

            #endregion
        }
        #endregion

        #region ==== Class CbmAuxConfig ====

        /// <summary> CBM-20A の補助構成情報データ </summary>
        // 補助構成情報は、「サンプラ構成」や「溶離液切替構成」等の CBM-20A の構成情報とは別に、
        // 以下のようなパラメータを取り扱うためのコンテナクラス
        //  ・注入法で使われる内部パラメータ
        //  ・CBM-20A の補助的なパラメータ
        private class CbmAuxConfig : ICbmAuxConfig
        {
            /// <summary>
            /// Written only by SetAuxConfig through the internal setters.
            /// </summary>
            private double _maximumInjectionVolume;	// 最大容量（単位：μL）
            private double _needleLoopVolume;		// 針ループ容量（単位：μL）
            private double _valveLoopVolume;		// バルブループ容量（単位：μL）
            /// <summary>
            /// Written only by SetAuxConfig through the internal setter.
            /// </summary>
            private int _rackOrder;					// 分析順番（0:昇順/ 1:降順）

            public double MaximumInjectionVolume
            {
                get { return _maximumInjectionVolume; }
                // The setter is internal, so only code in this assembly, such as SetAuxConfig, can
                // write the value; interface users can only read it.
                internal set { _maximumInjectionVolume = value; }
            }
            public double NeedleLoopVolume
            {
                get { return _needleLoopVolume; }
                internal set { _needleLoopVolume = value; }
            }
            public double ValveLoopVolume
            {
                get { return _valveLoopVolume; }
                internal set { _valveLoopVolume = value; }
            }
            public int RackOrder
            {
                get { return _rackOrder; }
                internal set { _rackOrder = value; }
            }

            /// <summary>
            /// All values start at 0 until SetAuxConfig is called.
            /// </summary>
            public CbmAuxConfig()
            {
                _maximumInjectionVolume = 0;
                _needleLoopVolume = 0;
                _valveLoopVolume = 0;
                _rackOrder = 0;
            }
        }

        #endregion

        #region ==== Class CbmSystemCheck ====

        /// <summary> CBM-20A のシステムチェック状態データ </summary>
        private class CbmSystemCheck : ICbmSystemCheck
        {
            /// <summary>
            /// Back reference used by the interface methods to forward every call to the engine.
            /// </summary>
            private DemoEngine _parent;
            /// <summary>
            /// The mode starts as Check. The constructor sets the same value again.
            /// </summary>
            private EnumSystemCheckMode _mode = EnumSystemCheckMode.Check;
            /// <summary>
            /// Keeps the zero value of the flag enum until ReportType is set.
            /// </summary>
            private FlagSystemCheckReportType _reportType;
            private EnumSystemCheckState _state = EnumSystemCheckState.Idle;
            /// <summary>
            /// Null until it is set through LastResult.
            /// </summary>
            private string _lastResult;
            /// <summary>
            /// Null until it is set through LastDateChecked.
            /// </summary>
            private string _lastDateChecked;
            /// <summary>
            /// Null until it is set; GetResult does not read this field and returns a new report
            /// from the engine instead.
            /// </summary>
            private SystemCheckReportData _result = null;
            private SystemCheckComponent[] _checkComponents = null;
            /// <summary>
            /// Stored and read back through CurrentIndex; nothing here advances it.
            /// </summary>
            private int _currentIndex = 0;
            private int _currentStartTime = 0;

            /// <summary> 実行モード</summary>
            public EnumSystemCheckMode Mode
            {
                get { return _mode; }
                set { _mode = value; }
            }
            /// <summary> OLC からの 標準/Jp1 出力</summary>
            public FlagSystemCheckReportType ReportType
            {
                get { return _reportType; }
                set { _reportType = value; }
            }
            /// <summary> システムチェックの状態 </summary>
            public EnumSystemCheckState State
            {
                get { return _state; }
                set { _state = value; }
            }
            /// <summary> 最後のシステムチェック結果</summary>
            public string LastResult
            {
                get { return _lastResult; }
                set { _lastResult = value; }
            }
            /// <summary> 最後のシステムチェック実施日時</summary>
            public string LastDateChecked
            {
                get { return _lastDateChecked; }
                set { _lastDateChecked = value; }
            }
            /// <summary> システムチェックの最終結果</summary>
            public SystemCheckReportData Result
            {
                get { return _result; }
                set { _result = value; }
            }
            /// <summary> チェック項目の配列</summary>
            public SystemCheckComponent[] CheckComponents
            {
                get { return _checkComponents; }
                set { _checkComponents = value; }
            }
            /// <summary> 現在のテスト要素番号</summary>
            public int CurrentIndex
            {
                get { return _currentIndex; }
                set { _currentIndex = value; }
            }
            /// <summary> 現要素の開始時刻（単位：sec）</summary>
            public int CurrentStartTime
            {
                get { return _currentStartTime; }
                set { _currentStartTime = value; }
            }

            /// <summary> システムチェックの実行I/F</summary>
            public CbmSystemCheck(DemoEngine parent)
            {
                _parent = parent;
                // Puts the state back to Check and Idle with no result, no components and zeroed
                // counters.
                _mode = EnumSystemCheckMode.Check;
                _state = EnumSystemCheckState.Idle;
                _result = null;
                _checkComponents = null;
                _currentIndex = 0;
                _currentStartTime = 0;
            }

            #region  === Implementation of ICbmSystemCheck ===

            /// <summary>
            /// Forwards to the engine, which returns false.
            /// </summary>
            public bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType)
            {
                return _parent.DoSystemCheck(mode, reportType);
            }

            public void CancelSystemCheck()
            {
                // Forwards to the engine, which does nothing.
                _parent.CancelSystemCheck();
            }

            /// <summary>
            /// Returns a new empty report from the engine each time.
            /// </summary>
            public SystemCheckReportData GetResult()
            {
                return _parent.GetSystemCheckResult();
            }

            public SystemCheckTimeTable GetTimeTable()
            {
                // Returns a new empty time table from the engine each time.
                return _parent.GetSystemCheckTimeTable();
            }

            public SystemCheckProgress GetProgress()
            {
                // Returns a new empty progress object from the engine each time.
                return _parent.GetSystemCheckProgress();
            }

            #endregion
        }

        #endregion
    }
}
